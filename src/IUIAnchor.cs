/*
 * Empty subclass of UIAnchor with no added members or overrides of its own.
 */
using UnityEngine;

public class IUIAnchor : UIAnchor
{
}
