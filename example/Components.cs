/*
 * Gives each effect component an object of its own with set values, then steps eight frames of
 * 0.125 seconds through Host.Step and prints what the components left on their materials,
 * transforms and flags. It reads BattleScene.Camera, so BattleScene.Build must run first. It then
 * adds, by reflection, every concrete alias component type to one object and counts them.
 */
using System;
using UnityEngine;

/// <summary>
/// Sets each effect component going on an object of its own, as a scene would, steps eight
/// frames with a touch in them and prints what each one changed.
/// </summary>
public static class Components
{
	public static void Run()
	{
		// Each texture has its own name, so the printout shows by name which frame a component has
		// put on its material.
		Texture2D[] frames = new Texture2D[4];
		for (int i = 0; i < frames.Length; i++)
		{
			frames[i] = new Texture2D(8, 8) { name = "frame " + i };
		}
		BossComeEffect bossCome = BattleScene.Drawn("boss come").AddComponent<BossComeEffect>();
		bossCome.Frames = frames;
		bossCome.frameDuration = 0.2f;
		SimpleSkillEffect skill = BattleScene.Drawn("skill").AddComponent<SimpleSkillEffect>();
		skill.Frames = frames;
		skill.frameDuration = 0.2f;
		skill.WarSpeed = 2f;
		SimpleSkillEffectAlpha fade = SimpleSkillEffectAlpha.Begin(BattleScene.Drawn("fade"), 0.5f, 0.2f);
		UvAnimation cells = BattleScene.Drawn("cells").AddComponent<UvAnimation>();
		cells.XCount = 4;
		cells.YCount = 2;
		cells.Duration = 0.125f;
		UvAnimation scroll = BattleScene.Drawn("scroll").AddComponent<UvAnimation>();
		scroll.Type = UvAnimation.TextureAnimationType.SmoothMove;
		scroll.XSpeed = 40f;
		scroll.YSpeed = -30f;
		scroll.Duration = 0.125f;
		BattleScene.Camera.gameObject.AddComponent<TouchEffect>();
		GameObject second = new GameObject("second camera");
		second.AddComponent<Camera>();
		TouchEffect secondTouch = second.AddComponent<TouchEffect>();
		MyTweenRotation spin = new GameObject("spin").AddComponent<MyTweenRotation>();
		spin.right = 90f;
		Transform leader = new GameObject("leader").transform;
		secretEnter follower = new GameObject("follower").AddComponent<secretEnter>();
		follower.fallow = leader;
		new GameObject("fps").AddComponent<Fps>();
		GUIResourceLoad gui = new GameObject("gui").AddComponent<GUIResourceLoad>();
		gui.m_baseTexResource = frames;
		gui.m_storageTexResource = new Texture2D[0];
		IGUIResourceLoad resources = gui;
		Console.WriteLine("gui resources: " + resources._baseTexResource.Length + " base, " + resources._storageTexResource.Length + " storage");

		for (int frame = 1; frame <= 8; frame++)
		{
			// There is no touch on frame 1 or frames 5 to 8; frame 2 begins a touch, frame 3 moves
			// it and frame 4 ends it. With BattleScene's camera at x 0, y 0, orthographic size 320
			// and a 640 pixel screen height, one pixel is one world unit, so ScreenToWorldPoint
			// maps (580, 370) to x 100, y 50.
			Host.SetTouches(frame < 2 || frame > 4 ? new Touch[0] : new[] { new Touch { position = new Vector2(580f, 370f), phase = frame == 2 ? TouchPhase.Began : frame == 3 ? TouchPhase.Moved : TouchPhase.Ended } });
			leader.position = new Vector3(10f * frame, 0f, 0f);
			Host.Step(0.125f);
			// This is looked up again each frame; Find gives null until an object of that name is
			// live, and GetComponent on that null would then throw.
			ParticleSystem particle = GameObject.Find("TouchEffect(Clone)").GetComponent<ParticleSystem>();
			Console.WriteLine("frame " + frame + ": boss come " + bossCome.renderer.material.mainTexture.name + " alpha " + bossCome.renderer.material.color.a
				+ ", skill " + skill.renderer.material.mainTexture.name + ", fade alpha " + fade.mat.color.a + (fade.enabled ? "" : " (done)")
				+ ", cells " + cells.renderer.material.mainTextureOffset + ", scroll " + scroll.renderer.material.mainTextureOffset);
			Console.WriteLine("  touch particle at " + particle.transform.position + (particle.enableEmission ? " emitting" : "") + (secondTouch.enabled ? "" : ", second touch effect off")
				+ "; spin y " + spin.transform.rotation.y + ", follower at " + follower.transform.position + ", fps " + Fps.FPS);
		}
		GameObject aliases = new GameObject("aliases");
		int attached = 0;
		foreach (Type alias in BattleScene.AliasTypes())
		{
			// AddComponent<T> needs a concrete Component with a parameterless constructor, so an
			// abstract type or a type that is not a component would make MakeGenericMethod throw.
			if (!alias.IsAbstract && alias.IsSubclassOf(typeof(Component)))
			{
				typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(alias).Invoke(aliases, null);
				attached++;
			}
		}
		Console.WriteLine("alias components attached: " + attached);
	}
}
