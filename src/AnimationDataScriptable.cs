using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A role's animation asset: its clips and, for atlas mode, the packed UV list.
/// </summary>
public class AnimationDataScriptable : ScriptableObject
{
	public FrameAnimationClip[] Clips = new FrameAnimationClip[0];

	public List<TexPackerUnitData> packerUVList = new List<TexPackerUnitData>();
}
