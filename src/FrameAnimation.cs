/*
 * Plays sprite frame animations on a Unity mesh and fires the battle events tied to their frames.
 * FrameAnimation takes clip data from an asset in InitData and registers the clips by name in
 * Init, so InitData must come first. CrossFade or Play stops the current clip and starts the named
 * one. Each UpdateAni call then advances that clip and draws its current frame, either as an atlas
 * region (type 2) or as a whole texture (type 1). FrameAnimationClip steps frames at a fixed rate,
 * fires camera shake, be-attacked, audio, completion and continue callbacks at set frames, and
 * builds one TwoDEffect per target.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class FrameAnimation : MonoBehaviour, IFrameAnimation
{
    #region 基础属性

    /// <summary>
    /// Sprite pixel sizes are divided by this to get local scale, so at 1.0 a 64-pixel-wide frame
    /// becomes a local x scale of 64 before selfScale.
    /// </summary>
    public const float Scale = 1.0f; // 显示缩放比例
    /// <summary>
    /// MultiplyScale multiplies x and y offsets by this times selfScale, so offsets move twice as
    /// far as their raw values at normal size.
    /// </summary>
    public const float Multiply = 2.0f; // 特效放大倍数
    /// <summary>
    /// Every clip reads this in its Init, giving a frame duration of 1/8 = 0.125 seconds.
    /// </summary>
    public const int FPS = 8;
    #endregion


    #region FrameAni属性
    /// <summary>
    /// Stays 1 unless SetBossScale sets it to 1.4; it scales both the drawn sprite size and every
    /// offset passed through MultiplyScale.
    /// </summary>
    float selfScale = 1;
    /// <summary>
    /// Filled by Init from Clips and keyed by clip Name, so a later clip with a duplicate name
    /// replaces the earlier one.
    /// </summary>
    public Dictionary<string, FrameAnimationClip> Animations = new Dictionary<string, FrameAnimationClip>();
    public Dictionary<string, TexPackerUnitData> packerUVDic = new Dictionary<string, TexPackerUnitData>(); 
    /// <summary>
    /// The clip being shown; a CrossFade with an unknown name stops this clip but leaves the field
    /// pointing at it.
    /// </summary>
    FrameAnimationClip clip = null;
    /// <summary>
    /// When true, x offsets are added unchanged and DragPos is ignored; when false, x offsets are
    /// negated and DragPos is added to the position.
    /// </summary>
    private bool isConvert = false;
    public bool IsConvert
    {
        get { return isConvert; }
        set { isConvert = value; }
    }
    #endregion


    #region 默认UV

    private static Vector2[] defaultUVS;

    private static Vector2[] noneUVS;

    #endregion

    #region AbouteFIleListStart

    /// <summary>
    /// Objects gathered by AddFrameAnimation; the delete action receives this same list instance,
    /// so the callback sees and can change the stored contents.
    /// </summary>
    private List<object> aeList = new List<object>();

    #endregion

    private Action<List<object>> aniListCallBack;

    public static bool bIsNeedLoad = false;

    /// <summary>
    /// Re-runs the whole Init with a null effect handle, which repositions the root and
    /// re-registers and reinitialises every clip at the new shadow position.
    /// </summary>
    public void ChangeShadowPos(Vector3 shadowPos)
    {
        ShadowPos = shadowPos;
        Init(null);
    }

    /// <summary>
    /// Only clips already in Animations receive the value, so this has effect on clips only after
    /// Init has registered them.
    /// </summary>
    public void SetBossScale()
    {
        selfScale = 1.4f;
        foreach (var pair in Animations)
        {
            pair.Value.SetBossScale(selfScale);
        }
    }

    /// <summary>
    /// An unknown clip name is ignored without logging.
    /// </summary>
    public void SetAudioEvent(string clipName, CompleteHandle startAudoClip_01, CompleteHandle startAudoClip_02, CompleteHandle startAudoClip_03)
    {
        if (Animations.ContainsKey(clipName))
        {
            Animations[clipName].SetAudioEvent(startAudoClip_01, startAudoClip_02, startAudoClip_03);
        }
    }

    /// <summary>
    /// Unlike SetAudioEvent, an unknown clip name here is reported through Debug.LogError.
    /// </summary>
    public void SetAnimationWrapMode(string clipName, WrapMode mode)
    {
        if (Animations.ContainsKey(clipName))
        {
            Animations[clipName].WrapMode = mode;
        }
        else
        {
            Debug.LogError(name + "   " + clipName);
        }
    }

    /// <summary>
    /// Stores each clip's first effect config under the clip's name; a clip whose Configs array is
    /// empty makes the [0] index throw.
    /// </summary>
    public void SetSharedEffect()
    {
        for (int i = 0; i < Clips.Length; i++)
        {
            FrameAnimationClip clip = Clips[i];

            SharedEffect.SharedEffects[clip.Name] = clip.EffectConfig.Configs[0];
        }
    }

    public bool ContainsKey(string clipName)
    {
        return Animations.ContainsKey(clipName);
    }

    /// <summary>
    /// Needs Clips to be set by InitData first, because the loop below reads it.
    /// </summary>
    public void Init(CommonEffectHandle PlayCommonEffectHandle)
    {
        if (SharedEffect.First)
            SharedEffect.LoadSharedEffect();

        RolePoints.Init();
        ren = gameObject.GetComponentInChildren<Renderer>();
        mesh = gameObject.GetComponentInChildren<MeshFilter>().mesh;
        // Zero UVs sample a single texel, so the mesh shows no sprite until the first frame is
        // drawn.
        mesh.uv = NoneUVS;

        // With ShadowPos (0,0,0), Offset (1,2,3) and selfScale 1, the x offset is negated and
        // scaled by 2, giving a root position of (-2,4,3).
        ren.transform.root.position = ShadowPos + MultiplyScale(new Vector3(-OffsetVisiter.x, OffsetVisiter.y, OffsetVisiter.z), selfScale);

        foreach (FrameAnimationClip clip in Clips)
        {
            Animations[clip.Name] = clip;
            clip.Init(ShadowPos, this, PlayCommonEffectHandle);
        }
    }

    /// <summary>
    /// Scales x and y by Multiply times fSelf and leaves z unchanged; for example, (1,1,5) at a
    /// boss scale of 1.4 becomes (2.8,2.8,5).
    /// </summary>
    public static Vector3 MultiplyScale(Vector3 vSour, float fSelf)
    {
        float f = FrameAnimation.Multiply * fSelf;
        return Vector3.Scale(vSour, new Vector3(f, f, 1.0f));
    }

    /// <summary>
    /// Passes the handle to each clip in Clips, which later calls it with one nContinueList value
    /// per frame step.
    /// </summary>
    public void InitContinue(CommonContinueHandle handle)
    {
        foreach (FrameAnimationClip clip in Clips)
        {
            clip.InitContinue(handle);
        }
    }

    /// <summary>
    /// Runs the delete action before stopping the current clip; StopAndDispose resets that clip's
    /// frame state and releases its effects, and only then is the new clip started with its
    /// targets.
    /// </summary>
    public void CrossFade(string name, int loop, byte atkSeat, byte[] seats, CompleteHandle completeHandle, CompleteHandle playBeAttacedAni)
    {
        ExcuteDeleteFrameAnimationAction();
        if (clip != null)
        {
            clip.StopAndDispose();
        }
        if (!Animations.ContainsKey(name))
        {
            return;
        }
        clip = Animations[name];
        clip.Play(loop, atkSeat, seats, completeHandle, playBeAttacedAni);
        ShowHpBar = clip.ShowHpBar;
    }


    /// <summary>
    /// Clip.Play() builds no effects and sets totalLoops to 0, so a clip with WrapMode.Once reaches
    /// its completion branch at the end of its first pass.
    /// </summary>
    public void CrossFade(string name)
    {
        ExcuteDeleteFrameAnimationAction();
        if (clip != null)
        {
            clip.StopAndDispose();
        }
        if (!Animations.ContainsKey(name))
        {
            return;
        }
        clip = Animations[name];
        clip.Play();
        ShowHpBar = clip.ShowHpBar;
    }

    public void Play(string name, int loop, byte atkSeat, byte[] seats, CompleteHandle completeHandle, CompleteHandle playBeAttackedAni)
    {
        CrossFade(name, loop, atkSeat, seats, completeHandle, playBeAttackedAni);
    }

    /// <summary>
    /// Releases the clip first and runs the delete action afterwards, which is the reverse of the
    /// order CrossFade uses.
    /// </summary>
    public void Stop()
    {
        if (clip != null)
        {
            clip.StopAndDispose();
        }
        ExcuteDeleteFrameAnimationAction(); 
    }

    /// <summary>
    /// Calls Dispose on every registered clip, which releases only their effects; playing state and
    /// frame index are left as they are.
    /// </summary>
    public void Dispose()
    {
        foreach (string key in Animations.Keys)
        {
            FrameAnimationClip clip = Animations[key];
            clip.Dispose();
        }
        ExcuteDeleteFrameAnimationAction();
    }

    #region Public Field

    /// <summary>
    /// 1 draws whole textures per frame and 2 draws atlas regions; any other value still advances
    /// the clip but draws nothing.
    /// </summary>
    public int frameAnimationType = 1;
    /// <summary>
    /// Set by InitData; CheckCanLoadData reports true only while this is null or empty.
    /// </summary>
    public List<TexPackerUnitData> packerUVList = null;
    public Renderer ren;

    public Mesh mesh;

    /// <summary>
    /// The atlas that an empty frame has replaced, until the next atlas frame shows it again.
    /// </summary>
    public Texture atlasTexture;
    

    #endregion

    #region 维护属性

    public FrameAnimationClip[] Clips;

    [SerializeField]
    public string strAnimationData = string.Empty;

    private bool showHpBar = true;

	/// <summary>
	/// 拖尾位置偏移
	/// </summary>
    private Vector3 dragPos = new Vector3();

	/// <summary>
	/// 影子位置偏移
	/// </summary>
    private Vector3 shadowPos = new Vector3();

	/// <summary>
	/// 法效位置偏移
	/// </summary>
    public Vector3 Offset = new Vector3();

	#endregion

	#region LogicProterty

	public string StrAnimationData
	{
		get{return strAnimationData;}
		set{strAnimationData = value;}
	}

	public bool ShowHpBar
	{
		get{return showHpBar;}
		set{showHpBar = value;}
	}

	public Vector3 DragPos
	{
		get{return dragPos;}
		set{dragPos = value;}
	}

	public Vector3 ShadowPos
	{
		get{return shadowPos;}
		set{shadowPos = value;}
	}

	public Vector3 OffsetVisiter
	{
		get{return Offset;}
		set{Offset = value;}
	}

	#endregion


    /// <summary>
    /// This is not a Unity message, so the clip advances only when other code calls this method,
    /// once per rendered frame.
    /// </summary>
    public void UpdateAni()
    {
        if (clip == null || Clips == null || Clips.Length == 0)
        {
            return;
        }

        // The clip is advanced before drawing, so the frame shown is the one reached in this call.
        clip.Update();

        switch (frameAnimationType)
        {
            case 2: ShowAtlas(); break;
            case 1: ShowPieceTexture(); break;
        }
    }

    private void ShowAtlas()
    {
        // A clip with no frames has RoleIndex 0 against a length of 0, so nothing is drawn.
        if (clip.RoleIndex >= clip.Frames.Length)
        {
            return;
        }

        FrameItem frame = clip.Frames[clip.RoleIndex];

        TexPackerUnitData texPacker = frame.texPacker;
        if (texPacker != null)
        {
            // Puts back the atlas that an earlier empty frame replaced, before the UVs are applied
            // to it.
            if (atlasTexture != null)
            {
                ren.material.mainTexture = atlasTexture;
                atlasTexture = null;
            }
            // A packer entry with no UVs collapses the quad to one texel instead of leaving the
            // previous frame's region.
            if (texPacker.uvs.Length !=0)
            {
                mesh.uv = texPacker.uvs;
            }
            else
            {
                mesh.uv = NoneUVS;
            }
            Color color = ren.material.color;

            // Frame alpha is stored on a 0 to 255 scale; 128 becomes about 0.502 and keeps the
            // material's RGB.
            ren.material.SetColor("_Color", new Color(color.r, color.g, color.b, frame.fAlpha/255.0f));

            // A 64 by 32 source sprite at boss scale 1.4 gives a local scale of (89.6, 44.8, 1).
            ren.transform.localScale = new Vector3(texPacker.spriteSourceSize_W / FrameAnimation.Scale * selfScale, texPacker.spriteSourceSize_H / FrameAnimation.Scale * selfScale, 1);
          
            if (isConvert)
            {
                ren.transform.root.position = ShadowPos + MultiplyScale(new Vector3(OffsetVisiter.x, OffsetVisiter.y, OffsetVisiter.z) + new Vector3(frame.Offset.x + frame.texOffset.x, frame.Offset.y + frame.texOffset.y, frame.Offset.z + frame.texOffset.z), selfScale);
            }
            else
            {
                // With Offset.x 1, frame.Offset.x 2 and texOffset.x 0.5 at scale 1, x becomes
                // -(1+2+0.5)*2 = -7, added to DragPos and ShadowPos.
                ren.transform.root.position = DragPos + ShadowPos + MultiplyScale(new Vector3(-OffsetVisiter.x, OffsetVisiter.y, OffsetVisiter.z) + new Vector3(-frame.Offset.x - frame.texOffset.x, frame.Offset.y + frame.texOffset.y, frame.Offset.z + frame.texOffset.z), selfScale);
            }
        }
        else
        {
            if (atlasTexture == null)
            {
                // The atlas is saved only while none is stored, so a run of empty frames never
                // overwrites it with EmptyFrame.
                atlasTexture = ren.material.mainTexture;
            }
            ren.material.mainTexture = FrameAnimationClip.EmptyFrame;
        }
    }

    private void ShowPieceTexture()
    {
        if (clip.RoleIndex >= clip.Frames.Length)
        {
            return;
        }

        FrameItem frame = clip.Frames[clip.RoleIndex];

        Texture2D tex = frame.Frame;
        if (tex != null)
        {
            // Each piece is its own texture, so the full-quad UVs are applied on every frame.
            mesh.uv = DefaultUVS;
            ren.material.mainTexture = tex;

            Color color = ren.material.color;

            ren.material.SetColor("_Color", new Color(color.r, color.g, color.b, frame.fAlpha/255.0f));

            ren.transform.localScale = new Vector3(tex.width / FrameAnimation.Scale * selfScale, tex.height / FrameAnimation.Scale * selfScale, 1);

            if (isConvert)
            {
                ren.transform.root.position = ShadowPos + MultiplyScale(new Vector3(OffsetVisiter.x, OffsetVisiter.y, OffsetVisiter.z) + new Vector3(frame.Offset.x + frame.texOffset.x, frame.Offset.y + frame.texOffset.y, frame.Offset.z + frame.texOffset.z), selfScale);
            }
            else
	        {
                ren.transform.root.position = DragPos + ShadowPos + MultiplyScale(new Vector3(-OffsetVisiter.x, OffsetVisiter.y, OffsetVisiter.z) + new Vector3(-frame.Offset.x - frame.texOffset.x, frame.Offset.y + frame.texOffset.y, frame.Offset.z + frame.texOffset.z), selfScale);
	        }
        }
        else
        {
            // This path does not touch atlasTexture; only ShowAtlas saves and restores it.
            ren.material.mainTexture = FrameAnimationClip.EmptyFrame;
        }
    }

    public void OnGUI()
    {
    }

    /// <summary>
    /// Built once on first use and shared by all instances; it maps the four UVs to the corners
    /// (0,1), (1,1), (0,0) and (1,0) so the whole texture fills the quad.
    /// </summary>
    public static Vector2[] DefaultUVS
    {
        get
        {
            if (defaultUVS == null)
            {
                defaultUVS = new Vector2[4];
                defaultUVS[0] = new Vector2(0, 1);
                defaultUVS[1] = new Vector2(1, 1);
                defaultUVS[2] = new Vector2(0, 0);
                defaultUVS[3] = new Vector2(1, 0);
            }
            return defaultUVS;
        }
    }

    /// <summary>
    /// Every UV is at the origin, so the mesh samples a single texel and shows no frame image.
    /// </summary>
    public static Vector2[] NoneUVS
    {
        get
        {
            if (noneUVS == null)
            {
                noneUVS = new Vector2[4];
                noneUVS[0] = new Vector2(0, 0);
                noneUVS[1] = new Vector2(0, 0);
                noneUVS[2] = new Vector2(0, 0);
                noneUVS[3] = new Vector2(0, 0);
            }
            return noneUVS;
        }
    }


	#region methods

	/// <summary>
	/// Both OnDestroy and OnDisable hand the collected list to the delete callback when the
	/// component goes away.
	/// </summary>
	void OnDestroy()
	{
		ExcuteDeleteFrameAnimationAction();
	}

	void OnDisable()
	{
		ExcuteDeleteFrameAnimationAction();
	}

	/// <summary>
	/// Each clip is copied with CloneData, so the copies share the asset's Frames, EffectConfig,
	/// AudioConfigs and nContinueList references.
	/// </summary>
	public void InitData(UnityEngine.Object dataFile)
	{
		if (dataFile == null)
		{
			UnityEngine.Debug.LogError(this.name);
			return;
		}
		AnimationDataScriptable animData = dataFile as AnimationDataScriptable;
		packerUVList = animData.packerUVList;

		Clips = new FrameAnimationClip[animData.Clips.Length];
		for (int i = 0 ; i < Clips.Length ; i++)
		{
            FrameAnimationClip newClip = new FrameAnimationClip();
            newClip.CloneData(animData.Clips[i]);
            Clips[i] = newClip;
		}
	}

	/// <summary>
	/// Returns true only when the atlas mode is on (type 2) and no packer UV list has been loaded
	/// yet.
	/// </summary>
	public bool CheckCanLoadData()
	{
		if(packerUVList != null && packerUVList.Count > 0)
		{
			return false;
		}
		if(frameAnimationType != 2)
		{
			return false;
		}
		return true;
	}

	#region public methods -- FrameAnimation delegate methods

	public void AddFrameAnimation(object _Ani)
	{
		aeList.Add(_Ani);
	}

	public void InitDeleteFrameAnimationAction(Action<List<object>> _AniListCallBack)
	{
		aniListCallBack= _AniListCallBack;
	}

	/// <summary>
	/// Does nothing when no callback is registered or nothing has been collected; otherwise it
	/// hands over the stored list itself.
	/// </summary>
	public void ExcuteDeleteFrameAnimationAction()
	{
		if(aniListCallBack == null ) return;
		if(aeList.Count == 0 ) return;

		aniListCallBack(aeList);
	}

	#endregion


	#endregion

}

/// <summary>
/// Public fields hold the clip's configuration, which CloneData copies; private fields hold
/// playback state that Play and Stop reset.
/// </summary>
[Serializable]
public class FrameAnimationClip
{
    #region 成员变量

    public ESkillType SkillType;
    public FrameAnimation FrameAnimation;
    /// <summary>
    /// 播放的帧动画时需要显示的纹理，为了避开拼图占用的尺寸问题
    /// </summary>
    public static Texture2D EmptyFrame;

    #region 基础属性

    /// <summary>
    /// Overwritten with FrameAnimation.FPS in Init.
    /// </summary>
    private int framesPerSecond = 6;
    private float selfScale = 1;
    /// <summary>
    /// Index of the frame to show; UpdateFrames moves it forward and wraps it to 0.
    /// </summary>
    private int roleIndex;
    private int effectIndex;
    /// <summary>
    /// Cleared only by StopAndDispose, so the camera shakes at most once per Play.
    /// </summary>
    private bool shaked;
    public bool IsPlaying;
    /// <summary>
    /// Time gathered since the last frame step; it is set back to 0 after each step.
    /// </summary>
    private float dTime_role;
    private float frameDuration;
    private CompleteHandle completeHandle;
    private CompleteHandle playBeAttackedAni;
    /// <summary>
    /// Position in nContinueList; ResetData sets it back to 0.
    /// </summary>
    private int curContinueLoops;
    private int currLoops;
    private int totalLoops;
    /// <summary>
    /// Stop runs only once both this flag and aniCompleted are set, whichever becomes true last.
    /// </summary>
    private bool beAtkedAniPlayed;
    private bool aniCompleted;

    private Vector3 parent;
    private byte atkSeatRid;
    private Vector3 atkSeat;
    /// <summary>
    /// Target positions for effects; Init sets it to the single point AllRolesVector[11], and a
    /// seated Play or a ThreeLines effect replaces it.
    /// </summary>
    private Vector3[] sourcePositions;
    public EffectUnit[] FrontLayers;
    private TwoDEffect tmpEffect;
    public static GameObject FrontLayerPrefab;
    /// <summary>
    /// Slot i fires when AudioConfigs[i] reaches its start frame; audioPlaying has three slots, so
    /// AudioConfigs longer than three would index past it.
    /// </summary>
    private CompleteHandle[] audioEvents = new CompleteHandle[3];
    private bool[] audioPlaying = new bool[3];
    #endregion

    #region FrameAni属性
    public bool ShakeCamera;
    public EAniClipType AOEType = EAniClipType.Individual;
    public bool ShowHpBar = true;
    /// <summary>
    /// Frame index at or after which the one-time camera shake fires.
    /// </summary>
    public int ShakeDelay;
    public int ShakeType;
    public FrameItem[] Frames;
    public WrapMode WrapMode = WrapMode.Loop;
    /// <summary>
    /// Frame index at or after which playBeAttackedAni fires; 0 fires it on the first frame step.
    /// </summary>
    public int BeAttackedAniDelay;
    public string Name;
    public bool UseEffect;
    public TwoDEffect EffectConfig;
    #endregion

    #region 特效属性

    /// <summary>
    /// 特效组，每组都是一套特效配置
    /// </summary>
    private TwoDEffect[] effects = new TwoDEffect[0];

    #endregion

    #region 音效属性

    public AudioStatus[] AudioConfigs = new AudioStatus[3];
    #endregion

    #endregion

    /// <summary>
    /// Values handed out one per frame step through commonContinueHandle.
    /// </summary>
    public List<int> nContinueList = new List<int>();
    public CommonContinueHandle commonContinueHandle;

    #region 外部使用接口

    /// <summary>
    /// 初始化，每个角色动作播放的时候只需要调用一次
    /// </summary>
    /// <param name="shadowPos">人物初始位置</param>
    /// <param name="frameAnimation">人物的动画对象</param>
    public void Init(Vector3 shadowPos, FrameAnimation frameAnimation, CommonEffectHandle PlayCommonEffectHandle)
    {
        this.FrameAnimation = frameAnimation;
        framesPerSecond = FrameAnimation.FPS;
        frameDuration = 1.0f / framesPerSecond;

        if (FrontLayerPrefab == null)
        {
            FrontLayerPrefab = Resources.Load("prefabs/Effect") as GameObject;
        }

        parent = shadowPos;
        // The default target is the single point AllRolesVector[11] until a Play with seats
        // replaces it.
        sourcePositions = new[] { RolePoints.AllRolesVector[11] };

        if (!EmptyFrame)
        {
            EmptyFrame = Resources.Load("empty") as Texture2D;
        }

        // EffectConfig must be set, since its Configs are read here for every clip.
        for (int i = 0; i < EffectConfig.Configs.Length; i++)
        {
            EffectConfig.Configs[i].SetValue(PlayCommonEffectHandle, frameAnimation);
        }
    }

    public void InitContinue(CommonContinueHandle handle)
    {
        commonContinueHandle = handle;
    }


    /// <summary>
    /// Stored for initEffect, so only effects built by a later Play use the new scale.
    /// </summary>
    public void SetBossScale(float bossScale)
    {
        selfScale = bossScale;
    }

    #region 属性

    /// <summary>
    /// 角色当前播放序列
    /// </summary>
    public int RoleIndex
    {
        get { return roleIndex; }
        set { roleIndex = value; }
    }

    /// <summary>
    /// 特效组播放序列
    /// </summary>
    public int EffectIndex
    {
        get { return effectIndex; }
        set { effectIndex = value; }
    }
    #endregion

    #region 重置数据

    public void ResetData()
    {
        currLoops = 0;
        curContinueLoops = 0;
    }
    #endregion

    #region Unity事件

    /// <summary>
    /// Also clears the played flags so each slot can fire again.
    /// </summary>
    public void SetAudioEvent(CompleteHandle startAudoClip_01, CompleteHandle startAudoClip_02, CompleteHandle startAudoClip_03)
    {
        audioEvents[0] = startAudoClip_01;
        audioEvents[1] = startAudoClip_02;
        audioEvents[2] = startAudoClip_03;
        for (int i = 0; i < audioPlaying.Length; i++)
        {
            audioPlaying[i] = false;
        }
    }

    /// <summary>
    /// 帧动画更新过程
    /// </summary>
    public void Update()
    {
        // Effects keep updating after the clip stops, and each one takes this clip's WrapMode
        // every frame.
        if (UseEffect && effects != null)
        {
            for (int i = 0; i < effects.Length; i++)
            {
                tmpEffect = effects[i];
                tmpEffect.WrapMode = WrapMode;
                tmpEffect.Update();
            }
        }
        
        if (!IsPlaying)
            return;
        // The leftover time is dropped on each step; with a 0.1 s frame time and 0.125 s duration,
        // a step happens every second frame, or every 0.2 s.
        dTime_role += Time.deltaTime;

        if (dTime_role < frameDuration)
            return;

        UpdateFrames();
        // A clip that UpdateFrames has just stopped hands on no further continue value.
        if (IsPlaying)
            UpdateContineData();
        dTime_role = 0;
    }

    /// <summary>
    /// firstFrame holds the last frame index; with 5 frames it is 4, so roleIndex counts from 0 to
    /// 4 and then wraps to 0 on the next step.
    /// </summary>
    private void UpdateFrames()
    {
        int firstFrame = Frames.Length - 1;
        if (firstFrame < 0) firstFrame = 0;
        if (roleIndex < firstFrame)
        {
            roleIndex++;
        }
        else
        {
            // Logs when the last frame is reached while the be-attacked callback is still pending
            // and its delay is at or beyond that index.
            if (BeAttackedAniDelay != 0 && BeAttackedAniDelay >= firstFrame && !beAtkedAniPlayed && playBeAttackedAni != null)
            {
                Debug.LogError("角色:" + FrameAnimation.StrAnimationData + "被攻击帧数配置错误!" + BeAttackedAniDelay);
            }
            roleIndex = 0;
            if (WrapMode == WrapMode.Once)
            {
                // With WrapMode.Once and totalLoops 2, the completion branch is reached on the
                // second wrap.
                currLoops++;
                if (currLoops >= totalLoops)
                {
                    aniCompleted = true;
                    if (completeHandle != null)
                    {
                        // The handle is cleared before it is called, so a new handle set by a Play
                        // made inside the callback is kept.
                        CompleteHandle handle = completeHandle;
                        completeHandle = null;
                        handle();
                    }
                    // If the be-attacked callback has not fired yet, playback goes on from frame 0
                    // until it fires, and then it stops.
                    if (beAtkedAniPlayed)
                    {
                        Stop();
                    }
                }
            }
        }
        #region

        if (ShakeCamera && !shaked && roleIndex >= ShakeDelay)
        {
            if (ShakeType == (int)EShakeType.UpAndDown)
            {
                CameraEffect.Instance.Shake();
            }
            else if (ShakeType == (int)EShakeType.OneShot)
            {
                CameraEffect.Instance.ShakeOneShot();
            }
            shaked = true;
        }

        // Because this check follows the increment, the frame index has already moved forward when
        // the callback fires.
        if (roleIndex >= BeAttackedAniDelay && !beAtkedAniPlayed)
        {
            if (playBeAttackedAni != null)
            {
                CompleteHandle handle = playBeAttackedAni;
                playBeAttackedAni = null;
                handle();
            }
            beAtkedAniPlayed = true;
            if (aniCompleted)
            {
                Stop();
            }
        }
        for (var i = 0; i < AudioConfigs.Length; i++)
        {
            AudioStatus audioStatus = AudioConfigs[i];
            // Each audio slot fires once per Play, at the first step whose frame index reaches its
            // StartFrame.
            if (audioStatus.UseAudio && roleIndex >= audioStatus.StartFrame && !(audioPlaying[i]))
            {
                audioPlaying[i] = true;
                if (audioEvents[i] != null)
                {
                    audioEvents[i]();
                }

            }
        }
        #endregion
    }

    /// <summary>
    /// With nContinueList [5,7], the handle gets 5 on the first step and 7 on the second, and
    /// nothing after that until ResetData.
    /// </summary>
    private void UpdateContineData()
    {
        if (curContinueLoops >= nContinueList.Count)
        {
            return;
        }

        if (commonContinueHandle != null)
        {
            commonContinueHandle(nContinueList[curContinueLoops]);
        }
        curContinueLoops++;
    }

    /// <summary>
    /// 循环播放帧动画
    /// </summary>
    public void Play()
    {
        StopAndDispose();
        IsPlaying = true;
        totalLoops = 0;
        ResetData();

        for (int i = 0; i < audioPlaying.Length; i++)
        {
            audioPlaying[i] = false;
        }
    }

    /// <summary>
    /// 有次数和代表当前帧动画的完成协议的调用
    /// </summary>
    /// <param name="loop">播放循环次数</param>
    /// <param name="completeHandle">完成后的回调函数</param>
    public void Play(int loop, CompleteHandle completeHandle, CompleteHandle playBeAttackedAni)
    {
        StopAndDispose();
        this.completeHandle = completeHandle;
        this.playBeAttackedAni = playBeAttackedAni;
        if (UseEffect)
        {
            initEffect();
        }
        IsPlaying = true;
        totalLoops = loop;
        ResetData();
        for (int i = 0; i < audioPlaying.Length; i++)
        {
            audioPlaying[i] = false;
        }
    }

    /// <summary>
    /// 需要位置编号与当前播放的动作需要调用的协议
    /// </summary>
    /// <param name="atkSeat">攻击者位置编号</param>
    /// <param name="seats">被攻击者位置编号组</param>
    /// <param name="completeHandle">播放完成的回调</param>
    public void Play(int loop, byte atkSeat, byte[] seats, CompleteHandle completeHandle, CompleteHandle playBeAttackedAni)
    {
        StopAndDispose();
        atkSeatRid = atkSeat;
        this.atkSeat = RolePoints.AllRolesVector[atkSeat];
        if (seats != null)
        {
            sourcePositions = new Vector3[seats.Length];
            for (int i = 0; i < seats.Length; i++)
            {
                sourcePositions[i] = RolePoints.AllRolesVector[seats[i]];
            }
        }
        this.playBeAttackedAni = playBeAttackedAni;
        this.completeHandle = completeHandle;
        if (UseEffect)
        {
            initEffect();
        }
        IsPlaying = true;
        totalLoops = loop;
        ResetData();

        for (int i = 0; i < audioPlaying.Length; i++)
        {
            audioPlaying[i] = false;
        }
    }

    private void initEffect()
    {
        switch (AOEType)
        {
            case EAniClipType.AOE:
                {
                    //生成effects数组
                    effects = new TwoDEffect[1 + sourcePositions.Length];
                    TwoDEffect tempEffect = new TwoDEffect(EAniClipType.AOE, sourcePositions[0]);
                    tempEffect.setBossScale(selfScale);
                    tempEffect.Configs = EffectConfig.Configs;
					tempEffect.Init(parent, atkSeatRid, atkSeat, sourcePositions[0], FrameAnimation);
                    effects[0] = tempEffect;
                }

                for (int i = 0; i < sourcePositions.Length; i++)
                {
                    TwoDEffect tempEffect = new TwoDEffect(sourcePositions[i]);
                    tempEffect.setBossScale(selfScale);
                    tempEffect.Configs = EffectConfig.Configs;
					tempEffect.Init(parent, atkSeatRid, atkSeat, sourcePositions[i], FrameAnimation);
                    effects[i + 1] = tempEffect;
                }
                break;
            case EAniClipType.ThreeLines:
                {
                    effects = new TwoDEffect[3];
                    // Seat ids up to 5 use LinePoints 0 to 2 and higher ids use 10 to 12; the
                    // three points replace sourcePositions and stay in place for later plays
                    // without seats.
                    if (atkSeatRid <= 5)
                    {
                        sourcePositions = new Vector3[] { RolePoints.LinePoints[0], RolePoints.LinePoints[1], RolePoints.LinePoints[2] };
                    }
                    else
                    {
                        sourcePositions = new Vector3[] { RolePoints.LinePoints[10], RolePoints.LinePoints[11], RolePoints.LinePoints[12] };
                    }

                    for (int i = 0; i < sourcePositions.Length; i++)
                    {
                        TwoDEffect tempEffect = new TwoDEffect(sourcePositions[i]);
                        tempEffect.setBossScale(selfScale);
                        tempEffect.Configs = EffectConfig.Configs;
						tempEffect.Init(parent, atkSeatRid, atkSeat, sourcePositions[i], FrameAnimation);
                        effects[i] = tempEffect;
                    }
                }
                break;
            case EAniClipType.Individual:
                {
                    // One effect is built for each target position.
                    effects = new TwoDEffect[sourcePositions.Length];
                    for (int i = 0; i < sourcePositions.Length; i++)
                    {
                        TwoDEffect tempEffect = new TwoDEffect(sourcePositions[i]);
                        tempEffect.setBossScale(selfScale);
                        tempEffect.Configs = EffectConfig.Configs;
						tempEffect.Init(parent, atkSeatRid, atkSeat, sourcePositions[i], FrameAnimation);
                        effects[i] = tempEffect;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// 停止播放帧动画,还有一个相似的函数叫 StopAndDispose() 会把帧动画播放的数据删除，下次播放的时候再生成
    /// </summary>
    public void Stop()
    {
        IsPlaying = false;
        roleIndex = 0;
        dTime_role = 0;
        ResetData();
        aniCompleted = false;
        beAtkedAniPlayed = false;
    }

    /// <summary>
    /// 停止播放帧动画，并且清理掉分配的资源
    /// </summary>
    public void StopAndDispose()
    {
        shaked = false;
        IsPlaying = false;
        roleIndex = 0;
        dTime_role = 0;
        ResetData();
        aniCompleted = false;
        beAtkedAniPlayed = false;
        Dispose();
    }

    #region 资源回收

    /// <summary>
    /// 释放分配的特效数据
    /// </summary>
    public void Dispose()
    {
        effectIndex = 0;
        if (UseEffect && effects != null)
        {
            for (int i = 0; i < effects.Length; i++)
            {
                effects[i].Dispose();
            }
        }
        effects = null;
    }
    #endregion
    #endregion
    #endregion

    /// <summary>
    /// Copies only the configuration fields; arrays and lists are shared with the source by
    /// reference, and playback state starts at its defaults.
    /// </summary>
    public void CloneData(FrameAnimationClip sour)
    {
        ShakeCamera = sour.ShakeCamera;
        AOEType = sour.AOEType;
        ShowHpBar = sour.ShowHpBar;
        ShakeDelay = sour.ShakeDelay;
        ShakeType = sour.ShakeType;
        Frames = sour.Frames;
        WrapMode = sour.WrapMode;
        BeAttackedAniDelay = sour.BeAttackedAniDelay;
        Name = sour.Name;
        UseEffect = sour.UseEffect;
        EffectConfig = sour.EffectConfig;
        AudioConfigs = sour.AudioConfigs;
        nContinueList = sour.nContinueList;
    }

    public enum ESkillType
    {
        Normal,
        Skill
    }
}
