/*
 * Empty subclass of UIButtonRotation that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUIButtonRotation : UIButtonRotation
{
}
