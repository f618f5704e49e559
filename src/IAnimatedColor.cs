/*
 * Empty subclass of AnimatedColor that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IAnimatedColor : AnimatedColor
{
}
