/*
 * Empty subclass of UIButtonKeys that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUIButtonKeys : UIButtonKeys
{
}
