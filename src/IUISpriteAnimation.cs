/*
 * Empty subclass of UISpriteAnimation that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUISpriteAnimation : UISpriteAnimation
{
}
