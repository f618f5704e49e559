/*
 * Main runs in a fixed order: it builds the scene, initialises RolePoints, plays the role for ten
 * frames, plays the boss for eight and stops it, and then runs Components. Every callback here
 * appends a label to one shared list, which is how the printout shows what fired.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds the battle scene, loads a role as the battle code does, plays
/// its attack on two enemy seats and prints what each frame shows; then a mirrored boss plays an
/// AOE attack back.
/// </summary>
public static class Program
{
	/// <summary>
	/// Show clears this list after printing each frame, so each line lists only that frame's
	/// events. The print after Stop lists only what fired after the boss's last shown frame.
	/// </summary>
	private static readonly List<string> fired = new List<string>();

	public static void Main()
	{
		BattleScene.Build();
		RolePoints.Init();
		FrameAnimation role = Load("role", BattleScene.RoleData(), RolePoints.AllRolesVector[0]);
		// There are three handlers for "attack", but RoleData fills only two audio slots, starting
		// at frames 1 and 3.
		role.SetAudioEvent("attack", () => fired.Add("audio 1"), () => fired.Add("audio 2"), () => fired.Add("audio 3"));
		role.InitContinue(value => fired.Add("continue " + value));
		role.CrossFade("attack", 1, 0, new byte[] { 6, 7 }, () => fired.Add("complete"), () => fired.Add("hit"));
		Show(role, 10);

		AnimationDataScriptable data = BattleScene.RoleData();
		// RoleData builds a new asset on every call, so this change reaches the boss only; the
		// first role's attack keeps Individual.
		data.Clips[1].AOEType = EAniClipType.AOE;
		EffectUnitConfig aoe = data.Clips[1].EffectConfig.Configs[0];
		aoe.EffectType = EffectType.AOE_enimy;
		aoe.IsAoeTarget = true;
		aoe.IsFront = true;
		FrameAnimation boss = Load("boss", data, RolePoints.BossShadowObj.position);
		boss.IsConvert = true;
		boss.SetBossScale();
		boss.InitDeleteFrameAnimationAction(list => fired.Add("handed on " + list.Count));
		boss.AddFrameAnimation("spawned");
		boss.CrossFade("attack", 1, 6, new byte[] { 0, 1 }, () => fired.Add("complete"), () => fired.Add("hit"));
		Show(boss, 8);
		boss.Stop();
		Console.WriteLine("boss stopped: " + string.Join(", ", fired));
		Components.Run();
	}

	private static FrameAnimation Load(string name, AnimationDataScriptable data, Vector3 shadowPos)
	{
		FrameAnimation role = BattleScene.Load(name, data, shadowPos, (effect, target, isConvert, ani, mode) => fired.Add("shared " + effect + " at " + target));
		Console.WriteLine(name + " at " + role.transform.position);
		return role;
	}

	private static void Show(FrameAnimation role, int frames)
	{
		FrameAnimationClip attack = role.Animations["attack"];
		for (int frame = 1; frame <= frames; frame++)
		{
			Host.Step(1f / FrameAnimation.FPS);
			role.UpdateAni();
			Console.WriteLine("frame " + frame + ": clip frame " + attack.RoleIndex + (attack.IsPlaying ? "" : " (stopped)") + ", quad " + role.ren.transform.localScale + " at " + role.transform.position);
			foreach (Vector3 layer in BattleScene.Layers())
			{
				Console.WriteLine("  layer at " + layer);
			}
			Console.WriteLine("  fired: " + string.Join(", ", fired) + "; camera at " + BattleScene.Camera.transform.position);
			fired.Clear();
		}
	}
}
