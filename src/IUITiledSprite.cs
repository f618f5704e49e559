/*
 * Empty subclass of UITiledSprite with no added members or overrides of its own.
 */
using UnityEngine;

public class IUITiledSprite : UITiledSprite
{
}
