/*
 * Empty subclass of UISlicedSprite with no added members or overrides of its own.
 */
using UnityEngine;

public class IUISlicedSprite : UISlicedSprite
{
}
