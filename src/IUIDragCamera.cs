/*
 * Empty subclass of UIDragCamera that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUIDragCamera : UIDragCamera
{
}
