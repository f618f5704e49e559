/*
 * Empty subclass of UIButtonKeyBinding with no added members or overrides of its own.
 */
using UnityEngine;

public class IUIButtonKeyBinding : UIButtonKeyBinding
{
}
