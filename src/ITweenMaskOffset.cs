/*
 * Empty subclass of TweenMaskOffset that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class ITweenMaskOffset : TweenMaskOffset
{
}
