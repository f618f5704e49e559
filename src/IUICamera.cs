/*
 * Empty subclass of UICamera that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUICamera : UICamera
{
}
