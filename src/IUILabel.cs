/*
 * Empty subclass of UILabel, listed as NGUI/UI/IUILabel and marked ExecuteInEditMode.
 */
using UnityEngine;

[AddComponentMenu("NGUI/UI/IUILabel")]
[ExecuteInEditMode]
public class IUILabel : UILabel
{
}
