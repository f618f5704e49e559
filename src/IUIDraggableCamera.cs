/*
 * Empty subclass of UIDraggableCamera that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUIDraggableCamera : UIDraggableCamera
{
}
