/*
 * Empty subclass of UIButtonOffset that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUIButtonOffset : UIButtonOffset
{
}
