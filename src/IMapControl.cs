/*
 * Empty subclass of MapControl with no added members or overrides of its own.
 */
using UnityEngine;

public class IMapControl : MapControl
{
}
