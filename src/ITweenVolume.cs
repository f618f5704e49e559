/*
 * Empty subclass of TweenVolume that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class ITweenVolume : TweenVolume
{
}
