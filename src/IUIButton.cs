/*
 * Empty subclass of UIButton that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUIButton : UIButton
{
}
