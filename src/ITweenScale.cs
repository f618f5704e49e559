/*
 * Empty subclass of TweenScale with no added members or overrides of its own.
 */
using UnityEngine;

public class ITweenScale : TweenScale
{
}
