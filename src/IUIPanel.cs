/*
 * Empty subclass of UIPanel that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUIPanel : UIPanel
{

}
