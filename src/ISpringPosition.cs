/*
 * Empty subclass of SpringPosition with no added members or overrides of its own.
 */
using UnityEngine;


public class ISpringPosition : SpringPosition
{
}
