/*
 * Empty subclass of UIEventListener with no added members or overrides of its own.
 */
using UnityEngine;

public class IUIEventListener : UIEventListener
{
}
