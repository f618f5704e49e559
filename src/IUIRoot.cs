/*
 * Empty subclass of UIRoot that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUIRoot : UIRoot
{
}
