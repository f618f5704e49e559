/*
 * Empty subclass of UIDraggablePanel with no added members or overrides of its own.
 */
using UnityEngine;

public class IUIDraggablePanel : UIDraggablePanel
{
}
