/*
 * Empty subclass of UILocalize that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUILocalize : UILocalize
{
}
