/*
 * Empty subclass of TweenTransform that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class ITweenTransform : TweenTransform
{
}
