/*
 * Empty subclass of UITextList with no added members or overrides of its own.
 */
using UnityEngine;

public class IUITextList : UITextList
{
}
