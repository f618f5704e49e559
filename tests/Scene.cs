using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the example's scene once and clears what earlier tests left in it.
/// </summary>
public abstract class Scene
{
	protected readonly List<string> Fired = new List<string>();

	protected Scene()
	{
		BattleScene.Build();
		RolePoints.Init();
		Host.SetTouches();
		foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
		{
			if (t.parent == null && t.name != "scene" && t.name != "Main Camera")
			{
				UnityEngine.Object.Destroy(t.gameObject);
			}
		}
	}

	/// <summary>
	/// A role loaded and placed as the example does it, at seat 0 with offset (5, 10, 0).
	/// </summary>
	protected FrameAnimation Load(AnimationDataScriptable data = null)
	{
		return BattleScene.Load("role", data ?? BattleScene.RoleData(), RolePoints.AllRolesVector[0], (effect, target, isConvert, ani, mode) => Fired.Add(effect + " " + target + " " + isConvert));
	}

	protected static void Frames(FrameAnimation role, int count, float deltaTime = 0.125f)
	{
		for (int i = 0; i < count; i++)
		{
			Host.Step(deltaTime);
			role.UpdateAni();
		}
	}

	protected static string Errors(Action action)
	{
		TextWriter error = Console.Error;
		StringWriter captured = new StringWriter();
		Console.SetError(captured);
		try
		{
			action();
		}
		finally
		{
			Console.SetError(error);
		}
		return captured.ToString();
	}
}
