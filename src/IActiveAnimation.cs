/*
 * Empty subclass of ActiveAnimation that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IActiveAnimation : ActiveAnimation
{
}
