/*
 * Empty subclass of UITooltip that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUITooltip : UITooltip
{
}
