/*
 * Empty subclass of UITexture that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUITexture : UITexture
{
}
