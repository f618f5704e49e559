/// <summary>
/// A role's frame animation as the battle code refers to it; nothing in the scripts calls through
/// it yet.
/// </summary>
public interface IFrameAnimation
{
}
