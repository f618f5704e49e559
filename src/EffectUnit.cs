/*
 * Drives one layer of an effect. The constructor instantiates the layer prefab at a position built
 * from the given offsets, SetTexture shows a frame on it, Update moves Orbit layers and Dispose
 * frees what it made. An owning TwoDEffect builds it, calls SetTexture once per effect frame and
 * Update every tick, and checks Complete before using it again. When the role is converted
 * (IsConvert), x offsets keep their sign and the instance is mirrored; otherwise x offsets are
 * negated.
 */
using UnityEngine;

public class EffectUnit
{
	private FrameAnimation frameAnimation;

	private EffectType effectType;

	private GameObject effectLayer;

	private Transform trans;

	private Vector3 source;

	private Vector3 target;

	private Renderer ren;

	private Mesh mesh;

	private Texture atlasTexture;

	private float time;

	private int startMoveFrame;

	/// <summary>
	/// Frames counted at FrameAnimation.FPS since construction and compared with startMoveFrame.
	/// </summary>
	private int currFrame;

	private float dTime;

	private float timePerFrame;

	private float speed;

	private Vector3 direction;

	private float moveTime;

	/// <summary>
	/// Set once an Orbit layer arrives; after that, SetTexture places it at the target.
	/// </summary>
	private bool reach;

	private Vector3 currPos;

	private bool complete;

	private float selfScale = 1f;

	/// <summary>
	/// Last frame offset of an Orbit layer, applied around currPos while it flies.
	/// </summary>
	private Vector3 offset = Vector3.zero;

	private Vector3 texOffset = Vector3.zero;

	public int frameAnimationType = 1;

	public Transform Trans
	{
		get
		{
			return trans;
		}
		set
		{
			trans = value;
		}
	}

	public Renderer Ren
	{
		get
		{
			return ren;
		}
		set
		{
			ren = value;
		}
	}

	public bool Complete
	{
		get
		{
			return complete;
		}
		set
		{
			complete = value;
		}
	}

	public EffectUnit()
	{
	}

	public EffectUnit(GameObject frontLayerPrefab, EffectType effectType, Vector3 shadowPos, Vector3 selfOffset, Vector3 targetOffset, Vector3 target, float time, int startMoveFrame, FrameAnimation frameAnimation)
	{
		this.effectType = effectType;
		this.startMoveFrame = startMoveFrame;
		this.frameAnimation = frameAnimation;
		// The clips' frame rate for movement timing, independent of the owning TwoDEffect's fps.
		timePerFrame = 1f / FrameAnimation.FPS;
		if (effectType == EffectType.Orbit)
		{
			// Orbit layers add a fixed shift to the target offset before the x mirroring below.
			targetOffset += new Vector3(-98f, 48f, 0f);
			if (frameAnimation.IsConvert)
			{
				source = shadowPos + FrameAnimation.MultiplyScale(new Vector3(selfOffset.x, selfOffset.y, selfOffset.z + 50f), selfScale);
				effectLayer = Object.Instantiate(frontLayerPrefab, source, Quaternion.identity) as GameObject;
				this.target = target + FrameAnimation.MultiplyScale(new Vector3(targetOffset.x, targetOffset.y, targetOffset.z + 50f), selfScale);
				effectLayer.transform.localScale = new Vector3(-effectLayer.transform.localScale.x, effectLayer.transform.localScale.y, 1f);
			}
			else
			{
				source = shadowPos + FrameAnimation.MultiplyScale(new Vector3(-selfOffset.x, selfOffset.y, selfOffset.z + 50f), selfScale);
				effectLayer = Object.Instantiate(frontLayerPrefab, source, Quaternion.identity) as GameObject;
				this.target = target + FrameAnimation.MultiplyScale(new Vector3(-targetOffset.x, targetOffset.y, targetOffset.z + 50f), selfScale);
			}
			this.time = time;
			float distance = Vector3.Distance(source, this.target);
			// Constant flight speed: a 300-unit distance over 0.5 s gives 600 units per second.
			speed = distance / time;
			Debug.Log("speed " + speed + " dis / time " + distance + "/" + time);
			trans = effectLayer.transform;
			direction = trans.TransformDirection(target - source);
			direction.Normalize();
			// currPos is the flight point without offsets; Update adds the frame offsets on top of
			// it.
			currPos = trans.position;
		}
		else if (effectType == EffectType.Wink_enimy || effectType == EffectType.AOE_enimy || effectType == EffectType.AOE_self)
		{
			if (frameAnimation.IsConvert)
			{
				this.target = target + FrameAnimation.MultiplyScale(new Vector3(targetOffset.x, targetOffset.y, targetOffset.z + 50f), selfScale);
				effectLayer = Object.Instantiate(frontLayerPrefab, this.target, Quaternion.identity) as GameObject;
				effectLayer.transform.localScale = new Vector3(-effectLayer.transform.localScale.x, effectLayer.transform.localScale.y, 1f);
			}
			else
			{
				this.target = target + FrameAnimation.MultiplyScale(new Vector3(-targetOffset.x, targetOffset.y, targetOffset.z + 50f), selfScale);
				effectLayer = Object.Instantiate(frontLayerPrefab, this.target, Quaternion.identity) as GameObject;
			}
			trans = effectLayer.transform;
		}
		else if (effectType == EffectType.Wink_self)
		{
			if (frameAnimation.IsConvert)
			{
				this.target = target + FrameAnimation.MultiplyScale(new Vector3(targetOffset.x, targetOffset.y, targetOffset.z + 50f), selfScale);
				effectLayer = Object.Instantiate(frontLayerPrefab, this.target, Quaternion.identity) as GameObject;
				effectLayer.transform.localScale = new Vector3(-effectLayer.transform.localScale.x, effectLayer.transform.localScale.y, 1f);
			}
			else
			{
				this.target = target + FrameAnimation.MultiplyScale(new Vector3(-targetOffset.x, targetOffset.y, targetOffset.z + 50f), selfScale);
				effectLayer = Object.Instantiate(frontLayerPrefab, this.target, Quaternion.identity) as GameObject;
			}
			trans = effectLayer.transform;
		}
		ren = trans.GetComponentInChildren<Renderer>();
		// Shows the role's current texture until the first SetTexture call.
		ren.material.mainTexture = frameAnimation.ren.material.mainTexture;
		// While the role shows an empty frame, the unit keeps the role's atlas for its own frames.
		atlasTexture = frameAnimation.atlasTexture;
		mesh = trans.GetComponentInChildren<MeshFilter>().mesh;
		// The mesh shows nothing until SetTexture picks its UVs.
		mesh.uv = FrameAnimation.NoneUVS;
	}

	public void setBossScale(float bossScale)
	{
		selfScale = bossScale;
		selfScale = 1f;
	}

	public void SetTexture(int fType, FrameItem fi)
	{
		Texture2D frame = fi.Frame;
		TexPackerUnitData texPacker = fi.texPacker;
		Vector3 frameOffset = fi.Offset;
		texOffset = fi.texOffset;
		frameAnimationType = fType;
		Color color = ren.material.color;
		// fAlpha is on a 0–255 scale: 255 is opaque and 51 gives 0.2.
		ren.material.SetColor("_Color", new Color(color.r, color.g, color.b, fi.fAlpha / 255f));
		switch (frameAnimationType)
		{
		case 1:
			if (frame)
			{
				// Whole-texture frames use default UVs and size the quad to the texture's pixels
				// times selfScale, so a 128×64 frame at scale 1 gives 128×64.
				mesh.uv = FrameAnimation.DefaultUVS;
				ren.material.mainTexture = frame;
				ren.transform.localScale = new Vector3(frame.width * selfScale, frame.height * selfScale, 1f);
			}
			else
			{
				// Without a texture the layer shows EmptyFrame and keeps its last position.
				ren.material.mainTexture = FrameAnimationClip.EmptyFrame;
				return;
			}
			break;
		case 2:
			if (texPacker != null)
			{
				// Restores the atlas saved while an empty frame was shown, then clears the saved
				// reference.
				if (atlasTexture)
				{
					ren.material.mainTexture = atlasTexture;
					atlasTexture = null;
				}
				if (texPacker.uvs.Length != 0)
				{
					mesh.uv = texPacker.uvs;
				}
				else
				{
					mesh.uv = FrameAnimation.NoneUVS;
				}
				ren.transform.localScale = new Vector3(texPacker.spriteSourceSize_W * selfScale, texPacker.spriteSourceSize_H * selfScale, 1f);
			}
			else
			{
				if (!atlasTexture)
				{
					// Saves the atlas only once, so a run of empty frames does not replace it with
					// EmptyFrame.
					atlasTexture = ren.material.mainTexture;
				}
				ren.material.mainTexture = FrameAnimationClip.EmptyFrame;
				return;
			}
			break;
		}
		if (effectType == EffectType.Orbit)
		{
			// A flying Orbit layer only records the offset here; Update positions it until it
			// arrives.
			if (reach)
			{
				if (frameAnimation.IsConvert)
				{
					trans.position = target + FrameAnimation.MultiplyScale(new Vector3(frameOffset.x + texOffset.x, frameOffset.y + texOffset.y, frameOffset.z + texOffset.z), selfScale);
				}
				else
				{
					trans.position = target + FrameAnimation.MultiplyScale(new Vector3(-frameOffset.x - texOffset.x, frameOffset.y + texOffset.y, frameOffset.z + texOffset.z), selfScale);
				}
			}
			offset = frameOffset;
		}
		else if (frameAnimation.IsConvert)
		{
			// Other types sit at the target plus frame and texture offsets.
			trans.position = target + FrameAnimation.MultiplyScale(new Vector3(frameOffset.x + texOffset.x, frameOffset.y + texOffset.y, frameOffset.z + texOffset.z), selfScale);
		}
		else
		{
			trans.position = target + FrameAnimation.MultiplyScale(new Vector3(-frameOffset.x - texOffset.x, frameOffset.y + texOffset.y, frameOffset.z + texOffset.z), selfScale);
		}
	}

	public void Update()
	{
		dTime += Time.deltaTime;
		// Advances currFrame once per timePerFrame; resetting to zero drops any overshoot.
		if (dTime >= timePerFrame)
		{
			currFrame++;
			dTime = 0f;
		}
		switch (effectType)
		{
		case EffectType.Orbit:
		{
			// Orbit waits for startMoveFrame and stops moving once it has arrived or been
			// disposed.
			if (currFrame < startMoveFrame || reach || complete)
			{
				break;
			}
			moveTime += Time.deltaTime;
			// Flight ends when elapsed time is within 0.01 s of the planned time or the point is
			// within 0.2 units of the target, whichever comes first.
			if (!(Mathf.Abs(moveTime - time) < 0.01f) && !(Vector3.Distance(currPos, target) < 0.2f))
			{
				currPos = Vector3.MoveTowards(currPos, target, speed * Time.deltaTime);
				if (frameAnimation.IsConvert)
				{
					Vector3 position = currPos + FrameAnimation.MultiplyScale(new Vector3(-offset.x - texOffset.x, offset.y + texOffset.y, offset.z + texOffset.z), selfScale);
					// Reflects the offset point about currPos.x, so a converted layer's x offset
					// falls on the opposite side.
					trans.position = new Vector3(currPos.x * 2f - position.x, position.y, position.z);
				}
				else
				{
					trans.position = currPos + FrameAnimation.MultiplyScale(new Vector3(-offset.x - texOffset.x, offset.y + texOffset.y, offset.z + texOffset.z), selfScale);
				}
				break;
			}
			// On arrival the layer snaps to the target plus offsets, the same place SetTexture
			// uses after reach.
			reach = true;
			if (frameAnimation.IsConvert)
			{
				trans.position = target + FrameAnimation.MultiplyScale(new Vector3(offset.x + texOffset.x, offset.y + texOffset.y, offset.z + texOffset.z), selfScale);
			}
			else
			{
				trans.position = target + FrameAnimation.MultiplyScale(new Vector3(-offset.x - texOffset.x, offset.y + texOffset.y, offset.z + texOffset.z), selfScale);
			}
			break;
		}
		case EffectType.AOE_enimy:
		case EffectType.AOE_self:
		case EffectType.Wink_enimy:
		case EffectType.Wink_self:
			// These types stay where the constructor placed them.
			break;
		}
	}

	public void Dispose()
	{
		// Set first so TwoDEffect's loops treat this unit as finished.
		complete = true;
		// Reading renderer.material gave this renderer its own material copy, which destroying the
		// GameObject does not free.
		if (ren)
		{
			Object.Destroy(ren.material);
		}
		if (mesh)
		{
			// So must the mesh instance made by accessing MeshFilter.mesh.
			Object.Destroy(mesh);
		}
		if (effectLayer)
		{
			Object.Destroy(effectLayer);
		}
	}
}
