/*
 * Empty subclass of UIDrawCall that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUIDrawCall : UIDrawCall
{   
}
