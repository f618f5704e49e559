/*
 * Empty subclass of UIButtonActivate with no added members or overrides of its own.
 */
using UnityEngine;

public class IUIButtonActivate : UIButtonActivate
{
}
