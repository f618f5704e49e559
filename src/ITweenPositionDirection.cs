/*
 * Empty subclass of TweenPositionDirection with no added members or overrides of its own.
 */
using UnityEngine;

public class ITweenPositionDirection : TweenPositionDirection
{
}
