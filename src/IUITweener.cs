/*
 * Abstract, empty subclass of UITweener, so it cannot be instantiated directly.
 */
using UnityEngine;

public abstract class IUITweener : UITweener
{

}
