/*
 * Static registry of configs keyed by string; LoadSharedEffect only clears the First flag.
 */
using System.Collections.Generic;

public class SharedEffect
{
	public static Dictionary<string, EffectUnitConfig> SharedEffects = new Dictionary<string, EffectUnitConfig>();

	public static bool First = true;

	public static void LoadSharedEffect()
	{
		First = false;
	}
}
