/*
 * Empty subclass of UIAtlas that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUIAtlas : UIAtlas
{
}
