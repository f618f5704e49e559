/*
 * Empty subclass of TweenFOV with no added members or overrides of its own.
 */
using UnityEngine;

public class ITweenFOV : TweenFOV
{
}
