/*
 * Empty subclass of TweenRotation that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class ITweenRotation : TweenRotation
{
}
