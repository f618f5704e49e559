/*
 * Plays an effect of up to four layers, each described by one of the Configs and driven by the
 * EffectUnit in the same slot of Layers. Init must run first: it sets the frame duration, loads
 * the prefab, and for each config matching the AOE setting either records a target for a shared
 * effect or builds a unit showing its first frame. Update then ticks every started unit each call
 * and, once per frame duration, advances frameIndex and gives each layer its next FrameItem. It
 * disposes a unit when that unit's frames run out.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class TwoDEffect
{
	public EAniClipType AOEType;

	public EffectUnit[] Layers;

	private float fps;

	private float dTime_effect;

	private float frameDuration;

	private int frameIndex;

	private int effectIndex;

	private bool isPlaying;

	private float selfScale;

	public int frameAnimationType;

	private GameObject frontLayerPrefab;

	public Vector3 EnimyCenter;

	public Vector3 SelfCenter;

	public Vector3 TargetPos;

	private List<EffectUnitConfig> havePlayedList;

	private Dictionary<EffectUnitConfig, Vector3> targetPosDic;

	private EffectUnitConfig tmpEffectUnitConfig;

	public WrapMode WrapMode;

	public EffectUnitConfig[] Configs;

	/// <summary>
	/// Every constructor fills the same defaults, replaces fps with FrameAnimation.FPS and reads
	/// both centers from RolePoints.LinePoints, which stay zero vectors until RolePoints.Init has
	/// run.
	/// </summary>
	public TwoDEffect(EAniClipType AOEType, Vector3 TargetPos)
	{
		Configs = new EffectUnitConfig[4];
		this.AOEType = EAniClipType.UnDefine;
		Layers = new EffectUnit[4];
		fps = 6f;
		selfScale = 1f;
		frameAnimationType = 1;
		EnimyCenter = Vector3.zero;
		SelfCenter = Vector3.zero;
		this.TargetPos = Vector3.zero;
		havePlayedList = new List<EffectUnitConfig>();
		targetPosDic = new Dictionary<EffectUnitConfig, Vector3>();
		WrapMode = WrapMode.Loop;
		this.AOEType = AOEType;
		Configs = new EffectUnitConfig[4];
		for (int i = 0; i < 4; i++)
		{
			// Each config starts with 12 empty frame slots.
			Configs[i] = new EffectUnitConfig();
		}
		EnimyCenter = RolePoints.LinePoints[3];
		SelfCenter = RolePoints.LinePoints[13];
		fps = FrameAnimation.FPS;
		this.TargetPos = TargetPos;
	}

	public TwoDEffect(Vector3 TargetPos)
	{
		Configs = new EffectUnitConfig[4];
		AOEType = EAniClipType.UnDefine;
		Layers = new EffectUnit[4];
		fps = 6f;
		selfScale = 1f;
		frameAnimationType = 1;
		EnimyCenter = Vector3.zero;
		SelfCenter = Vector3.zero;
		this.TargetPos = Vector3.zero;
		havePlayedList = new List<EffectUnitConfig>();
		targetPosDic = new Dictionary<EffectUnitConfig, Vector3>();
		WrapMode = WrapMode.Loop;
		this.TargetPos = TargetPos;
		Configs = new EffectUnitConfig[4];
		for (int i = 0; i < 4; i++)
		{
			Configs[i] = new EffectUnitConfig();
		}
		EnimyCenter = RolePoints.LinePoints[3];
		SelfCenter = RolePoints.LinePoints[13];
		fps = FrameAnimation.FPS;
	}

	public TwoDEffect()
	{
		Configs = new EffectUnitConfig[4];
		AOEType = EAniClipType.UnDefine;
		Layers = new EffectUnit[4];
		fps = 6f;
		selfScale = 1f;
		frameAnimationType = 1;
		EnimyCenter = Vector3.zero;
		SelfCenter = Vector3.zero;
		TargetPos = Vector3.zero;
		havePlayedList = new List<EffectUnitConfig>();
		targetPosDic = new Dictionary<EffectUnitConfig, Vector3>();
		WrapMode = WrapMode.Loop;
		Configs = new EffectUnitConfig[4];
		for (int i = 0; i < 4; i++)
		{
			Configs[i] = new EffectUnitConfig();
		}
		EnimyCenter = RolePoints.LinePoints[3];
		SelfCenter = RolePoints.LinePoints[13];
		fps = FrameAnimation.FPS;
	}

	public void setBossScale(float bossScale)
	{
		selfScale = bossScale;
	}

	public void Update()
	{
		// Does nothing until Init sets isPlaying, and stops again after Dispose.
		if (!isPlaying)
		{
			return;
		}
		dTime_effect += Time.deltaTime;
		for (int i = 0; i < Layers.Length; i++)
		{
			tmpEffectUnitConfig = Configs[i];
			// A layer waits until frameIndex reaches its FrameDelay; with a delay of 2 it is
			// skipped at frames 0 and 1.
			if (frameIndex - tmpEffectUnitConfig.FrameDelay < 0)
			{
				continue;
			}
			EffectUnit effectUnit = Layers[i];
			if (effectUnit == null)
			{
				continue;
			}
			if (tmpEffectUnitConfig.UseSharedEffect)
			{
				// A shared effect fires once, exactly when frameIndex equals FrameDelay;
				// havePlayedList blocks repeats.
				if (!havePlayedList.Contains(tmpEffectUnitConfig) && frameIndex == tmpEffectUnitConfig.FrameDelay)
				{
					havePlayedList.Add(tmpEffectUnitConfig);
					tmpEffectUnitConfig.PlayCommonEffect(targetPosDic[tmpEffectUnitConfig], WrapMode);
				}
			}
			else
			{
				effectUnit.Update();
			}
		}
		// Frames advance only after dTime_effect reaches frameDuration, about 0.167 s at 6 fps.
		if (dTime_effect < frameDuration)
		{
			return;
		}
		frameIndex++;
		for (int j = 0; j < Layers.Length; j++)
		{
			EffectUnit effectUnit = Layers[j];
			// Shared layers get no frames here; they play only through PlayCommonEffect above.
			if (Configs[j].UseSharedEffect)
			{
				effectUnit = null;
			}
			else if (effectUnit != null && !effectUnit.Complete)
			{
				EffectUnitConfig effectUnitConfig = Configs[j];
				// Maps the effect frame to the layer's own frame: at frameIndex 5 with delay 2,
				// Frames[3] is shown.
				effectIndex = frameIndex - effectUnitConfig.FrameDelay;
				if (effectIndex >= 0)
				{
					if (effectIndex <= effectUnitConfig.Frames.Length - 1)
					{
						FrameItem frameItem = effectUnitConfig.Frames[effectIndex];
						int frameType = frameAnimationType;
						if (effectUnitConfig.UseSharedEffect)
						{
							frameType = 1;
						}
						switch (frameType)
						{
						case 1:
						{
							Texture2D frame = frameItem.Frame;
							if (frame)
							{
								effectUnit.Ren.transform.localScale = new Vector3(frame.width / FrameAnimation.Scale * selfScale, frame.height / FrameAnimation.Scale * selfScale, 1f);
							}
							break;
						}
						case 2:
						{
							TexPackerUnitData texPacker = frameItem.texPacker;
							if (texPacker != null)
							{
								effectUnit.Ren.transform.localScale = new Vector3(texPacker.spriteSourceSize_W / FrameAnimation.Scale * selfScale, texPacker.spriteSourceSize_H / FrameAnimation.Scale * selfScale, 1f);
							}
							break;
						}
						}
						effectUnit.SetTexture(frameType, frameItem);
					}
					else
					{
						// Past the last frame, such as effectIndex 12 with 12 frames, the unit is
						// disposed and Complete keeps it out of later passes.
						effectUnit.Dispose();
						effectUnit = null;
					}
				}
			}
		}
		// Resetting to zero drops the overshoot instead of carrying it into the next frame.
		dTime_effect = 0f;
	}

	public void Dispose()
	{
		for (int i = 0; i < Layers.Length; i++)
		{
			EffectUnit effectUnit = Layers[i];
			// Shared-effect placeholders hold no objects, so their Dispose only sets Complete.
			if (effectUnit != null && !effectUnit.Complete)
			{
				effectUnit.Dispose();
			}
		}
		isPlaying = false;
	}

	public void Init(Vector3 parent, byte atkSeatRid, Vector3 atkSeat, Vector3 target, FrameAnimation frameAnimation)
	{
		frameDuration = 1f / fps;
		if (!FrameAnimation.bIsNeedLoad)
		{
			// Preloading the timer makes the first Update advance straight to frame 1, since Init
			// already shows frame 0.
			dTime_effect = frameDuration;
		}
		frameAnimationType = frameAnimation.frameAnimationType;
		if (!frontLayerPrefab)
		{
			// Loaded once per instance and reused on later Init calls.
			frontLayerPrefab = Resources.Load("prefabs/Effect") as GameObject;
		}
		for (int i = 0; i < Configs.Length; i++)
		{
			EffectUnitConfig effectUnitConfig = Configs[i];
			effectUnitConfig._Ani = frameAnimation;
			// With AOEType AOE, only configs marked IsAoeTarget get a layer; otherwise only
			// unmarked ones do. Skipped configs leave a null slot, which Update ignores.
			if (effectUnitConfig.UseSharedEffect && ((AOEType != EAniClipType.AOE && !effectUnitConfig.IsAoeTarget) || (AOEType == EAniClipType.AOE && effectUnitConfig.IsAoeTarget)))
			{
				targetPosDic.Add(effectUnitConfig, GetTargetPos(atkSeatRid, ref atkSeat, ref target, effectUnitConfig));
				// An empty placeholder, so Update's null check lets the shared config fire.
				Layers[i] = new EffectUnit();
				continue;
			}
			if (effectUnitConfig.UseLayer && ((AOEType != EAniClipType.AOE && !effectUnitConfig.IsAoeTarget) || (AOEType == EAniClipType.AOE && effectUnitConfig.IsAoeTarget)))
			{
				Vector3 layerTarget = GetTargetPos(atkSeatRid, ref atkSeat, ref target, effectUnitConfig);
				// Flight time is FlyFrame frame durations, so 3 frames at 6 fps give 0.5 s.
				float time = effectUnitConfig.FlyFrame * frameDuration;
				// Offset is passed as both the source and the target offset.
				Layers[i] = new EffectUnit(frontLayerPrefab, effectUnitConfig.EffectType, parent, effectUnitConfig.Offset, effectUnitConfig.Offset, layerTarget, time, effectUnitConfig.StartMoveFrame, frameAnimation);
				Layers[i].setBossScale(selfScale);
				// Shows Frames[0] at once, so that slot must be filled.
				Layers[i].SetTexture(frameAnimationType, effectUnitConfig.Frames[0]);
			}
		}
		isPlaying = true;
	}

	private Vector3 GetTargetPos(byte atkSeatRid, ref Vector3 atkSeat, ref Vector3 target, EffectUnitConfig tmpConfig)
	{
		Vector3 result = Vector3.zero;
		switch (tmpConfig.EffectType)
		{
		case EffectType.AOE_enimy:
			// Seats 0–5 are the self side, so their enemy AOE aims at EnimyCenter; higher seats
			// swap the sides. IsFront raises z by 500 instead of 1.
			if (atkSeatRid <= 5)
			{
				result = ((!tmpConfig.IsFront) ? (EnimyCenter + new Vector3(0f, 0f, 1f)) : (EnimyCenter + new Vector3(0f, 0f, 500f)));
			}
			else
			{
				result = ((!tmpConfig.IsFront) ? (SelfCenter + new Vector3(0f, 0f, 1f)) : (SelfCenter + new Vector3(0f, 0f, 500f)));
			}
			break;
		case EffectType.AOE_self:
			if (atkSeatRid <= 5)
			{
				result = ((!tmpConfig.IsFront) ? (SelfCenter + new Vector3(0f, 0f, 1f)) : (SelfCenter + new Vector3(0f, 0f, 500f)));
			}
			else
			{
				result = ((!tmpConfig.IsFront) ? (EnimyCenter + new Vector3(0f, 0f, 1f)) : (EnimyCenter + new Vector3(0f, 0f, 500f)));
			}
			break;
		case EffectType.Orbit:
			result = target;
			break;
		case EffectType.Wink_enimy:
			result = target;
			break;
		// Wink_self lands on the attacker's seat, Orbit and Wink_enimy on the target; any other
		// type yields a zero vector.
		case EffectType.Wink_self:
			result = atkSeat;
			break;
		}
		return result;
	}
}
