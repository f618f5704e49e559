/*
 * Empty subclass of UIOrthoCamera with no added members or overrides of its own.
 */
using UnityEngine;

public class IUIOrthoCamera : UIOrthoCamera
{
}
