/// <summary>
/// Subclass of AnimationDataScriptable that adds no members of its own.
/// </summary>
public class IAnimationDataScriptable : AnimationDataScriptable
{
}
