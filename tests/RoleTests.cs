/*
 * Loads a role from BattleScene's sample data through Scene.Load, plays clips with CrossFade and
 * advances them with Frames, which pairs each Host.Step with one UpdateAni call, at 1/8 s by
 * default. Assertions read the role's frame index, quad scale, alpha, position, camera shake, the
 * effect layers BattleScene.Layers reports, and the callbacks gathered in calls and the base
 * class's Fired list. Clip 0 is "stand" and clip 1 "attack", which carries the effect layers and
 * here targets seat 6 or seats 6 and 7. Several tests edit a fresh copy of the data before loading
 * it, and Errors captures what a call writes to Console.Error.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RoleTests : Scene
{
	/// <summary>
	/// Records callback names in the order they fire; xUnit makes a new instance per test, so the
	/// list starts empty each time.
	/// </summary>
	private readonly List<string> calls = new List<string>();

	private static Vector3 V(float x, float y, float z)
	{
		return new Vector3(x, y, z);
	}

	/// <summary>
	/// Compares to three decimal places per axis, for positions and scales that come from float
	/// arithmetic such as halfway points and the boss factor.
	/// </summary>
	private static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}

	[Fact]
	public void RolePointsReadTheSeatsAndLinePointsOfTheScene()
	{
		// Seats 0 to 11 come from the scene's points, and index 12 is expected at the origin.
		Assert.Equal(V(-250f, 120f, 0f), RolePoints.AllRolesVector[0]);
		Assert.Equal(V(350f, -120f, 0f), RolePoints.AllRolesVector[11]);
		Assert.Equal(V(0f, 0f, 0f), RolePoints.AllRolesVector[12]);
		Assert.Equal(V(350f, 0f, 0f), RolePoints.LinePoints[3]);
		Assert.Equal(V(-300f, -120f, 0f), RolePoints.LinePoints[12]);
		Assert.Equal("bossShadow", RolePoints.BossShadowObj.name);
	}

	[Fact]
	public void LoadClonesTheClipsRegistersThemAndPlacesTheRole()
	{
		AnimationDataScriptable data = BattleScene.RoleData();
		FrameAnimation role = Load(data);
		// The role gets its own clip objects, but those clips keep the data's frame arrays rather
		// than copies.
		Assert.NotSame(data.Clips[1], role.Clips[1]);
		Assert.Same(data.Clips[1].Frames, role.Clips[1].Frames);
		Assert.True(role.ContainsKey("attack"));
		Assert.False(role.ContainsKey("run"));
		Assert.Equal(V(-260f, 140f, 0f), role.transform.position);
	}

	[Fact]
	public void LoadingNoAssetLogsAndLoadsNothing()
	{
		FrameAnimation role = BattleScene.Role("role");
		// A null asset logs an error that names the role and leaves Clips null.
		Assert.Contains("role", Errors(() => role.InitData(null)));
		Assert.Null(role.Clips);
	}

	[Fact]
	public void AtlasDataMayLoadOnlyInAtlasModeWithoutUvs()
	{
		FrameAnimation role = BattleScene.Role("role");
		role.InitData(BattleScene.RoleData());
		// Loading is refused in the default animation type, allowed in type 2 while packerUVList
		// is empty, and refused again once it holds an entry.
		Assert.False(role.CheckCanLoadData());
		role.frameAnimationType = 2;
		Assert.True(role.CheckCanLoadData());
		role.packerUVList.Add(new TexPackerUnitData());
		Assert.False(role.CheckCanLoadData());
	}

	[Fact]
	public void PlayShowsOneFramePerEighthSecondWithItsSizeAlphaAndPlace()
	{
		AnimationDataScriptable data = BattleScene.RoleData();
		// A frame alpha of 51 on the 0 to 255 scale becomes 51/255 = 0.2 on the material.
		data.Clips[1].Frames[1].fAlpha = 51f;
		FrameAnimation role = Load(data);
		role.CrossFade("attack", 1, 0, new byte[] { 6 }, null, null);
		// A 0.1 s step still shows frame 0 at 80 × 90; the next 0.125 s step shows frame 1, whose
		// offset puts the role 4 left of its placed x of −260.
		Frames(role, 1, 0.1f);
		Assert.Equal(0, role.Animations["attack"].RoleIndex);
		Assert.Equal(V(80f, 90f, 1f), role.ren.transform.localScale);
		Frames(role, 1);
		Assert.Equal(1, role.Animations["attack"].RoleIndex);
		Assert.Equal(V(81f, 90f, 1f), role.ren.transform.localScale);
		Assert.Equal(0.2f, role.ren.material.color.a, 3);
		Assert.Equal(V(-264f, 140f, 0f), role.transform.position);
	}

	[Fact]
	public void AtlasFramesShowTheirUvsAndSourceSize()
	{
		Vector2[] uvs = { new Vector2(0f, 0.5f), new Vector2(0.5f, 0.5f), new Vector2(0f, 0f), new Vector2(0.5f, 0f) };
		FrameItem[] frames =
		{
			new FrameItem { texPacker = new TexPackerUnitData { uvs = uvs, spriteSourceSize_W = 64f, spriteSourceSize_H = 32f } },
			new FrameItem { texPacker = new TexPackerUnitData { uvs = new Vector2[0] } },
			new FrameItem(),
			new FrameItem { texPacker = new TexPackerUnitData { uvs = uvs } },
		};
		AnimationDataScriptable data = BattleScene.RoleData();
		data.Clips[0] = BattleScene.Clip("stand", frames, WrapMode.Loop);
		data.Clips[1].EffectConfig.Configs[0].Frames = frames;
		FrameAnimation role = Load(data);
		role.frameAnimationType = 2;
		Texture2D atlas = new Texture2D(256, 256);
		role.ren.material.mainTexture = atlas;
		role.CrossFade("stand");
		// Frame 0 shows its own uv array and a quad sized by its 64 × 32 source; frame 1, with no
		// uvs, shows NoneUVS, and frame 2, with no atlas data, shows the "empty" resource texture.
		Frames(role, 1, 0.01f);
		Assert.Same(uvs, role.mesh.uv);
		Assert.Equal(V(64f, 32f, 1f), role.ren.transform.localScale);
		Frames(role, 1);
		Assert.Same(FrameAnimation.NoneUVS, role.mesh.uv);
		Frames(role, 1);
		Assert.Same(Resources.Load("empty"), role.ren.material.mainTexture);
		// After a frame without atlas data the role and its layers show the atlas again.
		role.CrossFade("attack", 1, 0, new byte[] { 6 }, null, null);
		Frames(role, 4);
		Assert.Same(atlas, GameObject.Find("Effect(Clone)").transform.Find("quad").renderer.material.mainTexture);
		role.CrossFade("stand");
		Frames(role, 4);
		Assert.Same(atlas, role.ren.material.mainTexture);
	}

	[Fact]
	public void OnceCompletesAfterItsLoopsWhileLoopNeverCompletes()
	{
		FrameAnimation role = Load();
		role.CrossFade("attack", 2, 0, new byte[] { 6 }, () => calls.Add("complete"), () => calls.Add("hit"));
		// With two loops, hit fires once within eleven frames and does not repeat in the second
		// loop; complete fires on the twelfth and the clip stops playing.
		Frames(role, 11);
		Assert.Equal(new[] { "hit" }, calls);
		Frames(role, 1);
		Assert.Equal(new[] { "hit", "complete" }, calls);
		Assert.False(role.Animations["attack"].IsPlaying);

		calls.Clear();
		role.CrossFade("stand", 1, 0, null, () => calls.Add("complete"), null);
		// Stand never completes: after nine frames it is still advancing, at index 1, and no
		// callback has fired.
		Frames(role, 9);
		Assert.Empty(calls);
		Assert.Equal(1, role.Animations["stand"].RoleIndex);
	}

	[Fact]
	public void AHitDelayPastTheClipLogsAnError()
	{
		AnimationDataScriptable data = BattleScene.RoleData();
		data.Clips[1].BeAttackedAniDelay = 7;
		FrameAnimation role = Load(data);
		role.CrossFade("attack", 1, 0, new byte[] { 6 }, null, () => calls.Add("hit"));
		// A hit delay of 7 is logged with its value within six frames, and the hit callback never
		// runs.
		Assert.Contains("7", Errors(() => Frames(role, 6)));
		Assert.Empty(calls);
	}

	[Fact]
	public void AnUnknownClipOrStopLeavesNothingPlaying()
	{
		FrameAnimation role = Load();
		role.CrossFade("attack", 1, 0, new byte[] { 6 }, null, null);
		Frames(role, 2);
		// Crossfading to a clip the role lacks stops attack and resets its index to 0; Stop does
		// the same for stand.
		role.CrossFade("run");
		Frames(role, 2);
		Assert.False(role.Animations["attack"].IsPlaying);
		Assert.Equal(0, role.Animations["attack"].RoleIndex);
		role.CrossFade("stand");
		role.Stop();
		Frames(role, 2);
		Assert.Equal(0, role.Animations["stand"].RoleIndex);
	}

	[Fact]
	public void SetAnimationWrapModeChangesAClipOrLogsTheUnknownName()
	{
		FrameAnimation role = Load();
		role.SetAnimationWrapMode("stand", WrapMode.Once);
		Assert.Equal(WrapMode.Once, role.Animations["stand"].WrapMode);
		// An unknown clip name is logged, and the error contains that name.
		Assert.Contains("run", Errors(() => role.SetAnimationWrapMode("run", WrapMode.Once)));
	}

	[Fact]
	public void AudioCuesFireOnceEachAtTheirStartFrames()
	{
		FrameAnimation role = Load();
		int frame = 0;
		role.SetAudioEvent("attack", () => calls.Add("1@" + frame), () => calls.Add("2@" + frame), () => calls.Add("3@" + frame));
		role.CrossFade("attack", 2, 0, new byte[] { 6 }, null, null);
		for (frame = 1; frame <= 12; frame++)
		{
			Frames(role, 1);
		}
		// Over two loops the first cue fires only at frame 1 and the second only at frame 3, once
		// each; the third cue is expected never to fire.
		Assert.Equal(new[] { "1@1", "2@3" }, calls);
	}

	[Fact]
	public void ContinueValuesArriveInOrderOnePerFrame()
	{
		FrameAnimation role = Load();
		role.InitContinue(value => calls.Add(value.ToString()));
		role.CrossFade("attack", 1, 0, new byte[] { 6 }, null, null);
		Frames(role, 2);
		// The first two values arrive on the first two frames; the third arrives somewhere in the
		// next eight.
		Assert.Equal(new[] { "10", "20" }, calls);
		Frames(role, 8);
		Assert.Equal(new[] { "10", "20", "30" }, calls);
	}

	[Theory]
	[InlineData(1, 4)]
	[InlineData(2, 1)]
	public void ShakeMovesTheCameraThenLeavesItAtRest(int shakeType, int framesOffRest)
	{
		AnimationDataScriptable data = BattleScene.RoleData();
		data.Clips[1].ShakeType = shakeType;
		FrameAnimation role = Load(data);
		// Lets a shake that an earlier test started end first.
		Frames(role, 5);
		Vector3 rest = BattleScene.Camera.transform.position;
		role.CrossFade("attack", 1, 0, new byte[] { 6 }, null, null);
		int moved = 0;
		for (int i = 0; i < 10; i++)
		{
			Frames(role, 1);
			// Counts the frames whose camera y differs from rest: 4 for shake type 1, 1 for type
			// 2, after which the camera is back at rest.
			moved += BattleScene.Camera.transform.position.y != rest.y ? 1 : 0;
		}
		Assert.Equal(framesOffRest, moved);
		Assert.Equal(rest, BattleScene.Camera.transform.position);
	}

	[Fact]
	public void IndividualLayersShowTheirFramesAtEachTargetThenGo()
	{
		FrameAnimation role = Load();
		role.CrossFade("attack", 1, 0, new byte[] { 6, 7 }, null, null);
		// Two targets give four layer positions, all at z 50, and the wink layer's width grows by
		// 1 each frame from 32.
		Assert.Equal(new[] { V(250f, 140f, 50f), V(-270f, 160f, 50f), V(250f, 20f, 50f), V(-270f, 160f, 50f) }, BattleScene.Layers());
		Transform wink = GameObject.Find("Effect(Clone)").transform;
		List<float> widths = new List<float>();
		for (int i = 0; i < 3; i++)
		{
			Frames(role, 1);
			widths.Add(wink.Find("quad").localScale.x);
		}
		Assert.Equal(new[] { 32f, 33f, 34f }, widths);
		Assert.Equal(V(242f, 140f, 50f), wink.position);
		Frames(role, 1);
		// After the fourth frame every layer has been removed.
		Assert.Empty(BattleScene.Layers());
	}

	[Fact]
	public void OrbitLayerFliesToTheTargetAndArrivesAfterFlyFrames()
	{
		AnimationDataScriptable data = BattleScene.RoleData();
		EffectUnitConfig[] layers = data.Clips[1].EffectConfig.Configs;
		layers[0].UseLayer = false;
		// With the first layer off and its start move frame set to 2, the remaining layer holds
		// its start point on frame 1.
		layers[1].StartMoveFrame = 2;
		FrameAnimation role = Load(data);
		role.CrossFade("attack", 1, 0, new byte[] { 6 }, null, null);
		Frames(role, 1);
		Assert.Equal(V(-270f, 160f, 50f), BattleScene.Layers()[0]);
		Frames(role, 1);
		// Half way from (-270, 160) to (414, 256), plus frame 1's offset of 2 in x.
		Near(V(74f, 208f, 50f), BattleScene.Layers()[0]);
		Frames(role, 1);
		Assert.Equal(V(414f, 256f, 50f), BattleScene.Layers()[0]);
	}

	[Fact]
	public void AoeTypesPlaceLayersAtSideCentresLinesOrTargets()
	{
		// Front AOE layers sit at z 550 and the others near 50; playing from seat 6 swaps the sign
		// of the side-centre x, and ThreeLines puts layers on the three line points at x ±300.
		Assert.Equal(new[] { V(350f, 0f, 550f), V(-350f, 0f, 51f), V(250f, 120f, 50f), V(-250f, 120f, 50f), V(250f, 0f, 50f), V(-250f, 120f, 50f) }, PlayLayers(EAniClipType.AOE, 0));
		Assert.Equal(new[] { V(-350f, 0f, 550f), V(350f, 0f, 51f) }, PlayLayers(EAniClipType.AOE, 6).GetRange(0, 2));
		Assert.Equal(new[] { V(300f, 120f, 50f), V(300f, 0f, 50f), V(300f, -120f, 50f) }, PlayLayers(EAniClipType.ThreeLines, 0).FindAll(p => p.x > 0f));
		Assert.Equal(new[] { V(-300f, 120f, 50f), V(-300f, 0f, 50f), V(-300f, -120f, 50f) }, PlayLayers(EAniClipType.ThreeLines, 6).FindAll(p => p.x < 0f));
	}

	private List<Vector3> PlayLayers(EAniClipType type, byte atkSeat)
	{
		AnimationDataScriptable data = BattleScene.RoleData();
		data.Clips[1].AOEType = type;
		data.Clips[1].EffectConfig.Configs = new[] { Layer(EffectType.AOE_enimy, true, true), Layer(EffectType.Wink_enimy, false, false), Layer(EffectType.AOE_self, true, false), Layer(EffectType.Wink_self, false, false) };
		FrameAnimation role = Load(data);
		role.CrossFade("attack", 1, atkSeat, new byte[] { 6, 7 }, null, null);
		List<Vector3> layers = BattleScene.Layers();
		// Stopping after the positions are read removes this play's layers, so they do not carry
		// into the next call.
		role.Stop();
		return layers;
	}

	private static EffectUnitConfig Layer(EffectType type, bool aoeTarget, bool front)
	{
		return new EffectUnitConfig { UseLayer = true, EffectType = type, IsAoeTarget = aoeTarget, IsFront = front, Frames = BattleScene.Frames(2, 8, 8) };
	}

	[Fact]
	public void StoppingOrPlayingAgainDisposesTheLayers()
	{
		FrameAnimation role = Load();
		role.CrossFade("attack", 1, 0, new byte[] { 6, 7 }, null, null);
		role.CrossFade("attack", 1, 0, new byte[] { 6, 7 }, null, null);
		// The second play replaces the first play's layers: two targets leave 4, not 8.
		Assert.Equal(4, BattleScene.Layers().Count);
		role.Stop();
		Assert.Empty(BattleScene.Layers());
	}

	[Fact]
	public void SharedEffectIsHandedOnOnceAtItsDelayMirroredWhenConverted()
	{
		FrameAnimation role = Load();
		role.CrossFade("attack", 1, 0, new byte[] { 6 }, null, null);
		Frames(role, 2);
		// The shared effect is not handed on within two frames but is, exactly once, within six.
		Assert.Empty(Fired);
		Frames(role, 4);
		Assert.Equal(new[] { "hit_spark (255, 120, 0) False" }, Fired);

		Fired.Clear();
		role.IsConvert = true;
		role.CrossFade("attack", 1, 0, new byte[] { 6 }, null, null);
		Frames(role, 6);
		// Converting changes the reported target x from 255 to 245 and passes true for isConvert.
		Assert.Equal(new[] { "hit_spark (245, 120, 0) True" }, Fired);
	}

	[Fact]
	public void SetSharedEffectSharesEachClipsFirstLayer()
	{
		AnimationDataScriptable data = BattleScene.RoleData();
		Load(data).SetSharedEffect();
		// Registers attack's first layer config under the clip's name.
		Assert.Same(data.Clips[1].EffectConfig.Configs[0], SharedEffect.SharedEffects["attack"]);
	}

	[Fact]
	public void BossScaleEnlargesTheQuadAndItsOffsets()
	{
		FrameAnimation role = Load();
		role.SetBossScale();
		role.CrossFade("attack", 1, 0, new byte[] { 6 }, null, null);
		Frames(role, 1);
		// The scale matches 1.4 times frame 1's 81 × 90 quad.
		Near(V(113.4f, 126f, 1f), role.ren.transform.localScale);
		Near(V(-269.6f, 148f, 0f), role.transform.position);
	}

	[Fact]
	public void ConvertMirrorsTheRoleAndItsLayersAndIgnoresTheDrag()
	{
		FrameAnimation role = Load();
		role.IsConvert = true;
		role.DragPos = V(0f, -30f, 0f);
		role.CrossFade("attack", 1, 0, new byte[] { 6 }, null, null);
		Frames(role, 1);
		// The drag's −30 in y is ignored, so y stays 140, and the layer is mirrored by an x scale
		// of −1.
		Assert.Equal(V(-236f, 140f, 0f), role.transform.position);
		Assert.Equal(-1f, GameObject.Find("Effect(Clone)").transform.localScale.x);
	}

	[Fact]
	public void ShadowAndDragPositionsMoveTheRole()
	{
		FrameAnimation role = Load();
		role.ChangeShadowPos(RolePoints.BossShadowObj.position);
		Assert.Equal(V(290f, 20f, 0f), role.transform.position);
		role.DragPos = V(0f, -30f, 0f);
		role.CrossFade("stand");
		Frames(role, 1);
		// After a stand frame y drops by the drag's 30 and x by 4.
		Assert.Equal(V(286f, -10f, 0f), role.transform.position);
	}

	[Fact]
	public void SpawnedAnimationsAreHandedOnOnlyOnceSomeWereAdded()
	{
		FrameAnimation role = Load();
		role.InitDeleteFrameAnimationAction(list => calls.Add(string.Join(",", list)));
		role.CrossFade("stand");
		Assert.Empty(calls);
		role.AddFrameAnimation("ae");
		role.CrossFade("stand");
		role.Stop();
		role.Dispose();
		role.enabled = false;
		UnityEngine.Object.Destroy(role.gameObject);
		// Nothing is handed on before AddFrameAnimation; after it, each of the five calls hands on
		// the list holding "ae".
		Assert.Equal(new[] { "ae", "ae", "ae", "ae", "ae" }, calls);
	}
}
