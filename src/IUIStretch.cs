/*
 * Empty subclass of UIStretch with no added members or overrides of its own.
 */
using UnityEngine;

public class IUIStretch : UIStretch
{
}
