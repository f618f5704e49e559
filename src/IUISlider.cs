/*
 * Empty subclass of UISlider that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUISlider : UISlider
{
}
