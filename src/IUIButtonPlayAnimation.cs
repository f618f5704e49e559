/*
 * Empty subclass of UIButtonPlayAnimation with no added members or overrides of its own.
 */
using UnityEngine;

public class IUIButtonPlayAnimation : UIButtonPlayAnimation
{
}
