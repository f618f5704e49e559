/*
 * Empty subclass of UIDragObject with no added members or overrides of its own.
 */
using UnityEngine;

public class IUIDragObject : UIDragObject
{
}
