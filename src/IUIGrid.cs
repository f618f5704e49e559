/*
 * Empty subclass of UIGrid with no added members or overrides of its own.
 */
using UnityEngine;

public class IUIGrid : UIGrid
{
}
