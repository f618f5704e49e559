// Stand-in for the NGUI UI toolkit (not NGUI itself). UITweener is written from its caller
// SimpleSkillEffectAlpha; the other classes are the bases of the alias components in src/,
// empty because nothing in src/ calls a member of them.
using UnityEngine;

/// <summary>
/// Runs a factor from 0 to 1 over duration seconds, hands it to OnUpdate each frame, then
/// disables itself.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;

	private float elapsed;

	public static T Begin<T>(GameObject go, float duration) where T : UITweener, new()
	{
		T comp = go.GetComponent<T>();
		if (comp == null)
		{
			comp = go.AddComponent<T>();
		}
		comp.duration = duration;
		comp.elapsed = 0f;
		comp.enabled = true;
		return comp;
	}

	/// <summary>
	/// This passes factor straight to OnUpdate, whereas NGUI's Sample first clamps the factor and
	/// shapes it by the tween's method and animation curve.
	/// </summary>
	public void Sample(float factor, bool isFinished)
	{
		OnUpdate(factor, isFinished);
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	/// <summary>
	/// NGUI's UITweener has delay, looping and ping-pong styles and finish callbacks; this stub has
	/// none of them and runs the factor up once, then only disables itself.
	/// </summary>
	private void Update()
	{
		elapsed += Time.deltaTime;
		float factor = Mathf.Lerp(0f, 1f, elapsed / duration);
		Sample(factor, factor >= 1f);
		if (factor >= 1f)
		{
			enabled = false;
		}
	}
}

/// <summary>
/// These classes are empty here, while NGUI's classes of the same names have members and behaviour;
/// only the names and the MonoBehaviour base are kept.
/// </summary>
public class ActiveAnimation : MonoBehaviour { }
public class AnimatedAlpha : MonoBehaviour { }
public class AnimatedColor : MonoBehaviour { }
public class IgnoreTimeScale : MonoBehaviour { }
public class LanguageSelection : MonoBehaviour { }
public class Localization : MonoBehaviour { }
public class NGUIConfig : MonoBehaviour { }
public class NGUIDebug : MonoBehaviour { }
public class SpringPanel : MonoBehaviour { }
public class SpringPosition : MonoBehaviour { }
public class TweenAlpha : MonoBehaviour { }
public class TweenColor : MonoBehaviour { }
public class TweenFOV : MonoBehaviour { }
public class TweenMaskOffset : MonoBehaviour { }
public class TweenOrthoSize : MonoBehaviour { }
public class TweenPosition : MonoBehaviour { }
public class TweenPositionDirection : MonoBehaviour { }
public class TweenRotation : MonoBehaviour { }
public class TweenScale : MonoBehaviour { }
public class TweenTransform : MonoBehaviour { }
public class TweenUV : MonoBehaviour { }
public class TweenVolume : MonoBehaviour { }
public class UIAnchor : MonoBehaviour { }
public class UIAtlas : MonoBehaviour { }
public class UIAtlasList : MonoBehaviour { }
public class UIButton : MonoBehaviour { }
public class UIButtonActivate : MonoBehaviour { }
public class UIButtonColor : MonoBehaviour { }
public class UIButtonKeyBinding : MonoBehaviour { }
public class UIButtonKeys : MonoBehaviour { }
public class UIButtonMessage : MonoBehaviour { }
public class UIButtonOffset : MonoBehaviour { }
public class UIButtonPlayAnimation : MonoBehaviour { }
public class UIButtonRotation : MonoBehaviour { }
public class UIButtonScale : MonoBehaviour { }
public class UIButtonSound : MonoBehaviour { }
public class UIButtonTween : MonoBehaviour { }
public class UICamera : MonoBehaviour { }
public class UICenterOnChild : MonoBehaviour { }
public class UICenterOnChildPanel : MonoBehaviour { }
public class UICheckbox : MonoBehaviour { }
public class UICheckboxControlledComponent : MonoBehaviour { }
public class UICheckboxControlledObject : MonoBehaviour { }
public class UIDragCamera : MonoBehaviour { }
public class UIDragObject : MonoBehaviour { }
public class UIDragPanelContents : MonoBehaviour { }
public class UIDragPanelContentsParent : MonoBehaviour { }
public class UIDraggableCamera : MonoBehaviour { }
public class UIDraggablePanel : MonoBehaviour { }
public class UIDrawCall : MonoBehaviour { }
public class UIEventListener : MonoBehaviour { }
public class UIFilledSprite : MonoBehaviour { }
public class UIFont : MonoBehaviour { }
public class UIForwardEvents : MonoBehaviour { }
public class UIGrid : MonoBehaviour { }
public class UIImageButton : MonoBehaviour { }
public class UIInput : MonoBehaviour { }
public class UIInputSaved : MonoBehaviour { }
public class UIInputValidator : MonoBehaviour { }
public class UILabel : MonoBehaviour { }
public class UILocalize : MonoBehaviour { }
public class UIOrthoCamera : MonoBehaviour { }
public class UIPanel : MonoBehaviour { }
public class UIPopupList : MonoBehaviour { }
public class UIRoot : MonoBehaviour { }
public class UISavedOption : MonoBehaviour { }
public class UIScrollBar : MonoBehaviour { }
public class UISlicedSprite : MonoBehaviour { }
public class UISlider : MonoBehaviour { }
public class UISliderColors : MonoBehaviour { }
public class UISoundVolume : MonoBehaviour { }
public class UISprite : MonoBehaviour { }
public class UISpriteAnimation : MonoBehaviour { }
public class UIStretch : MonoBehaviour { }
public class UITable : MonoBehaviour { }
public class UITextList : MonoBehaviour { }
public class UITexture : MonoBehaviour { }
public class UITiledSprite : MonoBehaviour { }
public class UITooltip : MonoBehaviour { }
public class UIViewport : MonoBehaviour { }
public class UIWidget : MonoBehaviour { }
