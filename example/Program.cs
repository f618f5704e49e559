using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds the battle scene, loads a role as the battle code does, plays
/// its attack on two enemy seats and prints what each frame shows.
/// </summary>
public static class Program
{
	public static void Main()
	{
		BattleScene.Build();
		RolePoints.Init();
		List<string> fired = new List<string>();
		FrameAnimation role = BattleScene.Role("role");
		role.InitData(BattleScene.RoleData());
		role.ShadowPos = RolePoints.AllRolesVector[0];
		role.Offset = new Vector3(5f, 10f, 0f);
		role.Init((effect, target, isConvert, ani, mode) => fired.Add("shared " + effect + " at " + target));
		role.SetAudioEvent("attack", () => fired.Add("audio 1"), () => fired.Add("audio 2"), () => fired.Add("audio 3"));
		role.InitContinue(value => fired.Add("continue " + value));
		Console.WriteLine("role at " + role.transform.position);

		role.CrossFade("attack", 1, 0, new byte[] { 6, 7 }, () => fired.Add("complete"), () => fired.Add("hit"));
		FrameAnimationClip attack = role.Animations["attack"];
		for (int frame = 1; frame <= 10; frame++)
		{
			Host.Step(1f / FrameAnimation.FPS);
			role.UpdateAni();
			Console.WriteLine("frame " + frame + ": clip frame " + attack.Rolendex + (attack.IsPlaying ? "" : " (stopped)") + ", quad " + role.ren.transform.localScale + " at " + role.transform.position);
			foreach (Transform layer in UnityEngine.Object.FindObjectsOfType<Transform>())
			{
				if (layer.name == "Effect(Clone)")
				{
					Console.WriteLine("  layer at " + layer.position);
				}
			}
			Console.WriteLine("  fired: " + string.Join(", ", fired) + "; camera at " + BattleScene.Camera.transform.position);
			fired.Clear();
		}
	}
}
