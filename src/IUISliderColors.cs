/*
 * Empty subclass of UISliderColors with no added members or overrides of its own.
 */
using UnityEngine;

public class IUISliderColors : UISliderColors
{
}
