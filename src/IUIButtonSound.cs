/*
 * Empty subclass of UIButtonSound that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUIButtonSound : UIButtonSound
{
}
