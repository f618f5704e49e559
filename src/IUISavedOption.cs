/*
 * Empty subclass of UISavedOption with no added members or overrides of its own.
 */
using UnityEngine;

public class IUISavedOption : UISavedOption
{
}
