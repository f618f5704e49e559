/*
 * Empty subclass of UIInput with no added members or overrides of its own.
 */
using UnityEngine;

public class IUIInput : UIInput
{
}
