/*
 * Empty subclass of UIViewport with no added members or overrides of its own.
 */
using UnityEngine;

public class IUIViewport : UIViewport
{
}
