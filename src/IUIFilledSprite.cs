/*
 * Empty subclass of UIFilledSprite that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUIFilledSprite : UIFilledSprite
{
}
