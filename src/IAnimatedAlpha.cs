/*
 * Empty subclass of AnimatedAlpha with no added members or overrides of its own.
 */
using UnityEngine;

public class IAnimatedAlpha : AnimatedAlpha
{
}
