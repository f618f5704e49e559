/*
 * Empty subclass of UIForwardEvents that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUIForwardEvents : UIForwardEvents
{
}
