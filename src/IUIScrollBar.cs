/*
 * Empty subclass of UIScrollBar that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUIScrollBar : UIScrollBar
{
}
