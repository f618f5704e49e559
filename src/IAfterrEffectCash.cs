/*
 * Empty subclass of AfterrEffectCash that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IAfterrEffectCash : AfterrEffectCash
{
}
