/*
 * Empty subclass of DragTransformList with no added members or overrides of its own.
 */
using UnityEngine;

public class IDragTransformList : DragTransformList
{
}
