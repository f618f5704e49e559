/*
 * Serializable settings: AudioStatus holds an on/off flag and a starting frame. EffectUnitConfig
 * describes one effect layer and forwards shared effects to a delegate.
 */
using UnityEngine;
using System;

[Serializable]
public class AudioStatus
{
	public bool UseAudio;

	public int StartFrame;
}

[Serializable]
public class EffectUnitConfig
{
	public bool UseLayer;

	public bool IsAoeTarget;

	public bool IsFront;

	public bool IsDurative;

	public Vector3 Offset;

	public Vector3 AEOffset;

	public int StartMoveFrame;

	public int FlyFrame;

	public int FrameDelay;

	public EffectType EffectType = EffectType.Wink_enimy;

	public FrameItem[] Frames = new FrameItem[0];

	public bool UseSharedEffect;

	public string SharedEffectStr = string.Empty;

	public FrameAnimation _Ani;

	public CommonEffectHandle PlayCommonEffectHandle;

	public EffectUnitConfig()
	{
		// Replaces the empty array with 12 null slots, which must be filled before use.
		Frames = new FrameItem[12];
	}

	public void SetValue(CommonEffectHandle PlayCommonEffectHandle, FrameAnimation ani)
	{
		_Ani = ani;
		// A null handle leaves any earlier handle in place.
		if (PlayCommonEffectHandle != null)
		{
			this.PlayCommonEffectHandle = PlayCommonEffectHandle;
		}
	}

	public void PlayCommonEffect(Vector3 target, WrapMode mode)
	{
		if (PlayCommonEffectHandle == null || _Ani == null)
		{
			return;
		}
		Vector3 offset = AEOffset;
		// Mirrors AEOffset's x for a converted role, so (30,10,0) becomes (-30,10,0).
		if (_Ani.IsConvert)
		{
			offset = new Vector3(-AEOffset.x, AEOffset.y, AEOffset.z);
		}
		PlayCommonEffectHandle(SharedEffectStr, target + offset, _Ani.IsConvert, _Ani, mode);
	}
}
