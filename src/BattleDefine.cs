/// <summary>
/// Four enums with explicit integer values; EShakeType starts at one, so it has no zero member.
/// </summary>
public enum EAniClipType
{
    AOE = 0,
    ThreeLines = 1,
    Individual = 2,
    UnDefine = 3,
}

public enum ELayer
{
    Front = 0,
    Back = 1,
}

public enum EShakeType
{
    UpAndDown = 1,
    OneShot = 2,
    Diagonal = 3,
    Circle = 4,
    Random = 5,
}

public enum EffectType
{
    Orbit = 0,
    Wink_enimy = 1,
    Wink_self = 2,
    AOE_self = 3,
    AOE_enimy = 4,
}
