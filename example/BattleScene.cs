using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What the battle scene and the prefabs hold, built in code as the engine would load them, and
/// a role with its animation asset as the battle code makes them.
/// </summary>
public static class BattleScene
{
	public static Camera Camera;

	/// <summary>
	/// Builds the scene once: seats, drag and boss anchors, the AOE line points, the camera, and
	/// the prefabs the scripts load.
	/// </summary>
	public static void Build()
	{
		if (GameObject.Find("scene") != null)
		{
			return;
		}
		Transform scene = Child(null, "scene", Vector3.zero);
		Transform self = Child(scene, "self_new", Vector3.zero);
		Transform enimy = Child(scene, "enimy_new", Vector3.zero);
		for (int i = 0; i < 6; i++)
		{
			Child(self, "role_" + i, new Vector3(-250f - 100f * (i / 3), 120f - 120f * (i % 3), 0f));
			Child(enimy, "role_" + (i + 6), new Vector3(250f + 100f * (i / 3), 120f - 120f * (i % 3), 0f));
		}
		Child(scene, "self_drag", new Vector3(-400f, 0f, 0f));
		Child(scene, "bossShadow", new Vector3(300f, 0f, 0f));
		// Points 0 to 9 lie on the enemy side and 10 to 19 on the own side; 3 and 13 are the
		// side centres, 0 to 2 and 10 to 12 the three lines.
		Transform aoe = Child(scene, "AOE Center", Vector3.zero);
		for (int k = 0; k < 20; k++)
		{
			float side = k < 10 ? 1f : -1f;
			Child(aoe, k.ToString(), k % 10 == 3 ? new Vector3(side * 350f, 0f, 0f) : new Vector3(side * 300f, 120f - 120f * (k % 10), 0f));
		}
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0f, 0f, -1000f);
		Camera = camera.AddComponent<Camera>();
		Camera.orthographicSize = 320f;
		camera.AddComponent<CameraEffect>();

		GameObject effect = new GameObject("Effect");
		Quad(effect.transform);
		Host.RegisterAsset("prefabs/Effect", effect);
		Host.RegisterAsset("empty", new Texture2D(4, 4));
		GameObject touch = new GameObject("TouchEffect");
		touch.AddComponent<ParticleSystem>();
		Host.RegisterAsset("Prefabs/TouchEffect", touch);
	}

	/// <summary>
	/// A role object: the FrameAnimation on a root with a child quad to draw on.
	/// </summary>
	public static FrameAnimation Role(string name)
	{
		GameObject role = new GameObject(name);
		Quad(role.transform);
		return role.AddComponent<FrameAnimation>();
	}

	/// <summary>
	/// A role loaded as the battle code does it and placed at shadowPos with offset (5, 10, 0).
	/// </summary>
	public static FrameAnimation Load(string name, AnimationDataScriptable data, Vector3 shadowPos, CommonEffectHandle playCommonEffect)
	{
		FrameAnimation role = Role(name);
		role.InitData(data);
		role.ShadowPos = shadowPos;
		role.Offset = new Vector3(5f, 10f, 0f);
		role.Init(playCommonEffect);
		return role;
	}

	/// <summary>
	/// The positions of the effect layers now in the scene.
	/// </summary>
	public static List<Vector3> Layers()
	{
		List<Vector3> found = new List<Vector3>();
		foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
		{
			if (t.name == "Effect(Clone)")
			{
				found.Add(t.position);
			}
		}
		return found;
	}

	/// <summary>
	/// The role's asset: "stand" loops four frames; "attack" plays six frames once with a hit at
	/// frame 3, a shake, two audio cues, continue values and three effect layers: a wink at the
	/// target from frame 1, an orbit flying to it and a shared effect at frame 2.
	/// </summary>
	public static AnimationDataScriptable RoleData()
	{
		FrameAnimationClip stand = Clip("stand", Frames(4, 60, 90), WrapMode.Loop);
		FrameAnimationClip attack = Clip("attack", Frames(6, 80, 90), WrapMode.Once);
		attack.BeAttackedAniDelay = 3;
		attack.ShakeCamera = true;
		attack.ShakeDelay = 2;
		attack.ShakeType = (int)EShakeType.UpAndDown;
		attack.AudioConfigs[0] = new AudioStatus { UseAudio = true, StartFrame = 1 };
		attack.AudioConfigs[1] = new AudioStatus { UseAudio = true, StartFrame = 3 };
		attack.nContinueList.AddRange(new[] { 10, 20, 30 });
		attack.UseEffect = true;
		attack.AOEType = EAniClipType.Individual;
		EffectUnitConfig[] layers = attack.EffectConfig.Configs;
		layers[0] = new EffectUnitConfig { UseLayer = true, EffectType = EffectType.Wink_enimy, FrameDelay = 1, Offset = new Vector3(0f, 10f, 0f), Frames = Frames(3, 32, 32) };
		layers[1] = new EffectUnitConfig { UseLayer = true, EffectType = EffectType.Orbit, FlyFrame = 2, Offset = new Vector3(10f, 20f, 0f), Frames = Frames(4, 16, 16) };
		layers[2] = new EffectUnitConfig { UseSharedEffect = true, SharedEffectStr = "hit_spark", FrameDelay = 2, AEOffset = new Vector3(5f, 0f, 0f) };
		AnimationDataScriptable data = ScriptableObject.CreateInstance<AnimationDataScriptable>();
		data.Clips = new[] { stand, attack };
		return data;
	}

	/// <summary>
	/// A clip with empty audio slots and effect configs, as a loaded asset has them.
	/// </summary>
	public static FrameAnimationClip Clip(string name, FrameItem[] frames, WrapMode mode)
	{
		FrameAnimationClip clip = new FrameAnimationClip { Name = name, Frames = frames, WrapMode = mode, EffectConfig = new TwoDEffect() };
		for (int i = 0; i < clip.AudioConfigs.Length; i++)
		{
			clip.AudioConfigs[i] = new AudioStatus();
		}
		return clip;
	}

	/// <summary>
	/// Whole-texture frames, each one pixel wider and two units further right than the last.
	/// </summary>
	public static FrameItem[] Frames(int count, int width, int height)
	{
		FrameItem[] frames = new FrameItem[count];
		for (int i = 0; i < count; i++)
		{
			frames[i] = new FrameItem { Frame = new Texture2D(width + i, height), Offset = new Vector3(2f * i, 0f, 0f) };
		}
		return frames;
	}

	/// <summary>
	/// An object drawn with a MeshRenderer and a white material of its own.
	/// </summary>
	public static GameObject Drawn(string name)
	{
		GameObject drawn = new GameObject(name);
		drawn.AddComponent<MeshRenderer>().material = new Material();
		return drawn;
	}

	/// <summary>
	/// The alias components: every class of the scripts named I plus the name of its base class.
	/// </summary>
	public static List<Type> AliasTypes()
	{
		return new List<Type>(typeof(FrameAnimation).Assembly.GetTypes()).FindAll(t => t.BaseType != null && t.Name == "I" + t.BaseType.Name);
	}

	private static Transform Child(Transform parent, string name, Vector3 position)
	{
		Transform child = new GameObject(name).transform;
		child.position = position;
		child.parent = parent;
		return child;
	}

	private static void Quad(Transform parent)
	{
		GameObject quad = Child(parent, "quad", parent.position).gameObject;
		quad.AddComponent<MeshFilter>();
		quad.AddComponent<MeshRenderer>();
	}
}
