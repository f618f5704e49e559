/*
 * Empty subclass of UIPopupList with no added members or overrides of its own.
 */
using UnityEngine;

public class IUIPopupList : UIPopupList
{
}
