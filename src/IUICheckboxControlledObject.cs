/*
 * Empty subclass of UICheckboxControlledObject with no added members or overrides of its own.
 */
using UnityEngine;

public class IUICheckboxControlledObject : UICheckboxControlledObject
{
}
