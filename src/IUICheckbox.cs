/*
 * Empty subclass of UICheckbox, listed under NGUI/Interaction/Checkbox in Unity's component menu.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Checkbox")]
public class IUICheckbox : UICheckbox
{
}
