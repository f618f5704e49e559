/*
 * Empty subclass of UITable that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUITable : UITable
{
}
