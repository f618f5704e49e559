/*
 * Abstract, empty subclass of UIWidget, so it cannot be instantiated directly.
 */
using UnityEngine;

public abstract class IUIWidget : UIWidget
{

}
