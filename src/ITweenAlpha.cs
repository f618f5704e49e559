/*
 * Empty subclass of TweenAlpha with no added members or overrides of its own.
 */
using UnityEngine;

public class ITweenAlpha : TweenAlpha
{
}
