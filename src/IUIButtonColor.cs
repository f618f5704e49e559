/*
 * Empty subclass of UIButtonColor that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUIButtonColor : UIButtonColor
{
}
