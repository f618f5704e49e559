/*
 * Empty subclass of UISoundVolume that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUISoundVolume : UISoundVolume
{
}
