/*
 * Tweens only the alpha of the MeshRenderer's material between from and to, keeping the RGB cached
 * in Awake.
 */
using UnityEngine;

public class SimpleSkillEffectAlpha : UITweener
{
		public Material mat;
		public Color matColor;
		public string strName = string.Empty;
		public float from = 1.0f;
		public float to = 1.0f;
	    void Awake()
		{
			mat = GetComponent<MeshRenderer>().material;
			matColor = mat.color;
		}
		#region Overrides/Overidables

		/// <summary>
		/// Tween the value.
		/// </summary>

		override protected void OnUpdate(float factor, bool isFinished)
		{
			matColor.a = Mathf.Lerp(from, to, factor);
			mat.color = matColor;
		}

		#endregion

		#region Static Functions
		/// <summary>
		/// Begin starts the fade from the cached alpha, so Awake must have run before this reads
		/// matColor.
		/// </summary>
		static public SimpleSkillEffectAlpha Begin(GameObject go, float duration, float alpha) {
			SimpleSkillEffectAlpha comp = UITweener.Begin<SimpleSkillEffectAlpha>(go, duration);
			comp.from = comp.matColor.a;
			comp.to = alpha;

			// A zero or negative duration applies the final alpha at once and disables the tween.
			if (duration <= 0)
			{
				comp.Sample(1, true);
				comp.enabled = false;
			}
			return comp;
		}
		#endregion
}
