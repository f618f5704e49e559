/*
 * Empty subclass of AfterEffectAnimation with no added members or overrides of its own.
 */
using UnityEngine;

public class IAfterEffectAnimation : AfterEffectAnimation
{
}
