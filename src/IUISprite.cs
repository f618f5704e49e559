/*
 * Empty subclass of UISprite, listed as NGUI/UI/IUISprite and marked ExecuteInEditMode.
 */
using UnityEngine;

[AddComponentMenu("NGUI/UI/IUISprite")]
[ExecuteInEditMode]
public class IUISprite : UISprite
{
}
