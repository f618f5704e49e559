/*
 * Drives single battle-scene components through Host.Step and checks the textures, alphas, UV
 * offsets, positions and counters they show afterwards. Each test runs on a fresh Scene, whose
 * constructor rebuilds the battle scene and destroys leftover root objects, so objects made here
 * last only for that test. Textures gives placeholders named by index, so frame order can be read
 * back as strings. The last test creates every concrete alias type BattleScene lists and checks
 * each is an instance of its base type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ComponentTests : Scene
{
	/// <summary>
	/// Names each 8×8 texture after its index, so a test can tell which frame is shown from
	/// mainTexture.name; a count of 0 gives an empty array.
	/// </summary>
	private static Texture2D[] Textures(int count)
	{
		Texture2D[] textures = new Texture2D[count];
		for (int i = 0; i < count; i++)
		{
			textures[i] = new Texture2D(8, 8) { name = i.ToString() };
		}
		return textures;
	}

	[Fact]
	public void BossComeStepsFramesWarSpeedTimesAFrameAsItsAlphaFalls()
	{
		BossComeEffect effect = BattleScene.Drawn("boss come").AddComponent<BossComeEffect>();
		effect.Frames = Textures(4);
		effect.frameDuration = 0.2f;
		effect.WarSpeed = 2f;
		// At war speed 2 a 0.125 s step is 0.25 s of effect time, past one 0.2 s frame, so frame 1
		// is expected and alpha has fallen a quarter to 0.75.
		Host.Step(0.125f);
		Material material = effect.renderer.material;
		Assert.Same(effect.Frames[1], material.mainTexture);
		Assert.Equal(0.75f, material.color.a);
		// Toggling enabled in between is expected to keep both frame and alpha: the next step
		// moves on to frame 2 while alpha stays 0.75.
		effect.enabled = false;
		effect.enabled = true;
		Host.Step(0.125f);
		Assert.Same(effect.Frames[2], material.mainTexture);
		Assert.Equal(0.75f, material.color.a);
	}

	[Fact]
	public void SimpleSkillEffectShowsFramesInTurnAndWrapsAfterTheLast()
	{
		SimpleSkillEffect effect = BattleScene.Drawn("skill").AddComponent<SimpleSkillEffect>();
		effect.Frames = Textures(3);
		effect.frameDuration = 0.2f;
		List<string> shown = new List<string>();
		for (int i = 0; i < 4; i++)
		{
			// The expected list advances one frame per step, not by the 0.25/0.2 ratio of the
			// summed time: 1, 2, then past the last of three back to 0, then 1.
			Host.Step(0.25f);
			shown.Add(effect.renderer.material.mainTexture.name);
		}
		Assert.Equal(new[] { "1", "2", "0", "1" }, shown);
	}

	[Fact]
	public void SimpleSkillEffectAlphaFadesOverItsDurationOrAtOnce()
	{
		GameObject drawn = BattleScene.Drawn("fade");
		SimpleSkillEffectAlpha fade = SimpleSkillEffectAlpha.Begin(drawn, 0.5f, 0.2f);
		Host.Step(0.25f);
		// Half of the 0.5 s duration has passed, and 0.6 lies midway between 1 and the 0.2 target.
		Assert.Equal(0.6f, fade.mat.color.a, 3);
		Host.Step(0.25f);
		Assert.Equal(0.2f, fade.mat.color.a, 3);
		Assert.False(fade.enabled);
		// Calling Begin again on the same object is expected to return the existing component; a
		// zero duration sets the alpha at once and leaves it disabled.
		Assert.Same(fade, SimpleSkillEffectAlpha.Begin(drawn, 0f, 0.7f));
		Assert.Equal(0.7f, fade.mat.color.a, 3);
		Assert.False(fade.enabled);
	}

	[Fact]
	public void UvAnimationStepsCellsTopRowFirstOrScrollsWithin100()
	{
		UvAnimation cells = BattleScene.Drawn("cells").AddComponent<UvAnimation>();
		cells.XCount = 4;
		cells.YCount = 2;
		cells.Duration = 0.125f;
		UvAnimation scroll = BattleScene.Drawn("scroll").AddComponent<UvAnimation>();
		scroll.Type = UvAnimation.TextureAnimationType.SmoothMove;
		scroll.XSpeed = 60f;
		scroll.YSpeed = -60f;
		scroll.Duration = 0.125f;
		// The first 0.1 s step is shorter than the 0.125 s cell, yet cell 0 is already shown:
		// scale 1/4 by 1/2 and offset (0, 0.5), the top row.
		Host.Step(0.1f);
		Material material = cells.renderer.material;
		Assert.Equal(new Vector2(0.25f, 0.5f), material.mainTextureScale);
		Assert.Equal(new Vector2(0f, 0.5f), material.mainTextureOffset);
		Host.Step(0.125f);
		Assert.Equal(new Vector2(0.25f, 0.5f), material.mainTextureOffset);
		// Three more steps reach cell 4, the first cell of the second row, at offset (0, 0).
		for (int i = 0; i < 3; i++)
		{
			Host.Step(0.125f);
		}
		Assert.Equal(new Vector2(40f, -40f), scroll.renderer.material.mainTextureOffset);
		Assert.Equal(new Vector2(0f, 0f), material.mainTextureOffset);
		// Four more steps pass cells 5 to 7 and wrap to cell 0 in the top row.
		for (int i = 0; i < 4; i++)
		{
			Host.Step(0.125f);
		}
		Assert.Equal(new Vector2(0f, 0.5f), material.mainTextureOffset);
	}

	[Fact]
	public void TouchEffectFollowsTheFirstTouchAndASecondOneTurnsOff()
	{
		GameObject camera = new GameObject("touch camera");
		camera.AddComponent<Camera>().orthographicSize = 320f;
		camera.AddComponent<TouchEffect>();
		// A second TouchEffect is expected to switch itself off after the first step.
		TouchEffect second = new GameObject("second").AddComponent<TouchEffect>();
		Host.Step(0.1f);
		ParticleSystem particle = GameObject.Find("TouchEffect(Clone)").GetComponent<ParticleSystem>();
		Assert.False(particle.enableEmission);
		Assert.False(second.enabled);
		// A began touch moves the particle to the touch's world point at z −2000 and starts
		// emission; an ended touch stops it.
		Host.SetTouches(new Touch { position = new Vector2(580f, 370f), phase = TouchPhase.Began });
		Host.Step(0.1f);
		Assert.Equal(new Vector3(100f, 50f, -2000f), particle.transform.position);
		Assert.True(particle.enableEmission);
		Host.SetTouches(new Touch { position = new Vector2(580f, 370f), phase = TouchPhase.Ended });
		Host.Step(0.1f);
		Assert.False(particle.enableEmission);
	}

	[Fact]
	public void MyTweenRotationSpinsAboutItsUpAxis()
	{
		MyTweenRotation spin = new GameObject("spin").AddComponent<MyTweenRotation>();
		spin.right = 90f;
		Host.Step(1f);
		// A 90° turn about Y is the quaternion (0, sin 45°, 0, cos 45°), so y and w are both √0.5.
		Assert.Equal(Math.Sqrt(0.5), spin.transform.rotation.y, 3);
		Assert.Equal(Math.Sqrt(0.5), spin.transform.rotation.w, 3);
	}

	[Fact]
	public void SecretEnterKeepsToItsTarget()
	{
		Transform target = new GameObject("target").transform;
		secretEnter follower = new GameObject("follower").AddComponent<secretEnter>();
		follower.fallow = target;
		target.position = new Vector3(3f, 4f, 5f);
		Host.Step(0.1f);
		Assert.Equal(target.position, follower.transform.position);
	}

	[Fact]
	public void FpsCountsTheFramesOfEachElapsedSecond()
	{
		// These counters are static and outlast earlier tests, so they are zeroed first.
		Fps.fps = 0;
		Fps.fpsDuration = 0f;
		Fps.FPS = 0;
		new GameObject("fps").AddComponent<Fps>();
		for (int i = 0; i < 3; i++)
		{
			Host.Step(0.25f);
		}
		// Three 0.25 s steps fall short of one second, so no count is published yet; the fourth
		// completes the second with 4 frames.
		Assert.Equal(0, Fps.FPS);
		Host.Step(0.25f);
		Assert.Equal(4, Fps.FPS);
		Host.Step(0.5f);
		Host.Step(0.5f);
		// Two 0.5 s steps fill the next second, so the count drops to 2.
		Assert.Equal(2, Fps.FPS);
	}

	[Fact]
	public void GuiResourcesAreReadThroughTheInterface()
	{
		GUIResourceLoad load = new GameObject("gui").AddComponent<GUIResourceLoad>();
		load.m_baseTexResource = Textures(2);
		load.m_storageTexResource = Textures(1);
		IGUIResourceLoad resources = load;
		Assert.Same(load.m_baseTexResource, resources._baseTexResource);
		Assert.Same(load.m_storageTexResource, resources._storageTexResource);
	}

	[Fact]
	public void EveryAliasComponentCanBeAddedAndIsItsBaseType()
	{
		GameObject aliases = new GameObject("aliases");
		List<Type> types = BattleScene.AliasTypes();
		Assert.Equal(92, types.Count);
		foreach (Type alias in types.FindAll(t => !t.IsAbstract))
		{
			// ScriptableObject types are built with Activator, because AddComponent takes only
			// components; the others go through the generic AddComponent by reflection.
			object added = alias.IsSubclassOf(typeof(ScriptableObject)) ? Activator.CreateInstance(alias) : typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(alias).Invoke(aliases, null);
			Assert.IsAssignableFrom(alias.BaseType, added);
		}
	}
}
