/*
 * Empty subclass of SpringPanel that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class ISpringPanel : SpringPanel
{
}
