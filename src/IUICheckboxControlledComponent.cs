/*
 * Empty subclass of UICheckboxControlledComponent that adds nothing and inherits all behavior
 * unchanged.
 */
using UnityEngine;

public class IUICheckboxControlledComponent : UICheckboxControlledComponent
{
}
