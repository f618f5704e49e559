/*
 * Empty subclass of UIButtonTween with no added members or overrides of its own.
 */
using UnityEngine;

public class IUIButtonTween : UIButtonTween
{
}
