/*
 * Empty subclass of IgnoreTimeScale that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IIgnoreTimeScale : IgnoreTimeScale
{
}
