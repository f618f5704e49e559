/*
 * Empty subclass of UIButtonMessage with no added members or overrides of its own.
 */
using UnityEngine;

public class IUIButtonMessage : UIButtonMessage
{
}
