/*
 * Empty subclass of TransformRotation that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class ITransformRotation : TransformRotation
{
}
