/*
 * Empty subclass of UIFont with no added members or overrides of its own.
 */
using UnityEngine;

public class IUIFont : UIFont
{
}
