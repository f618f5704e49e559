/*
 * Empty subclass of TweenOrthoSize with no added members or overrides of its own.
 */
using UnityEngine;

public class ITweenOrthoSize : TweenOrthoSize
{
}
