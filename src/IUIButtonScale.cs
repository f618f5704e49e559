/*
 * Empty subclass of UIButtonScale with no added members or overrides of its own.
 */
using UnityEngine;

public class IUIButtonScale : UIButtonScale
{
}
