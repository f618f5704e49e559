/*
 * Empty subclass of UIImageButton that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUIImageButton : UIImageButton
{
}
