/*
 * Empty subclass of TweenColor that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class ITweenColor : TweenColor
{
}
