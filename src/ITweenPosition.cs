/*
 * Empty subclass of TweenPosition that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class ITweenPosition : TweenPosition
{
}
