/*
 * Plays a flip-book of Frames on this object's material while fading it out. Start shows the first
 * texture and splits the material's starting alpha into one equal step per frame. Each
 * OneshotUpdate that passes frameDuration lowers alpha by one step and shows the next texture.
 */
using UnityEngine;

public class BossComeEffect : MonoBehaviour
{
	public Texture2D[] Frames;

	public float frameDuration = 0.3f;

	private float dTime;

	public float WarSpeed = 1f;

	private Material Material;

	private Vector3 position;

	private int index;

	private float alpha;

	private float dAlpha;

	private float defaultAlpha;

	private void Start()
	{
		Material = renderer.material;
		Material.mainTexture = Frames[index];
		renderer.material = Material;
		defaultAlpha = alpha = Material.color.a;
		dAlpha = alpha / Frames.Length;
	}

	public void Update()
	{
		// Runs one step for each whole or partial unit of WarSpeed: 1.5 gives two steps per
		// Update, and 0 gives none.
		for (int i = 0; i < WarSpeed; i++)
		{
			OneshotUpdate();
		}
	}

	private void OnEnable()
	{
		alpha = defaultAlpha;
		dTime = 0f;
	}

	public void OneshotUpdate()
	{
		dTime += Time.deltaTime;
		if (dTime > frameDuration)
		{
			alpha -= dAlpha;
			Material.color = new Color(Material.color.r, Material.color.g, Material.color.b, alpha);
			if (index < Frames.Length - 1)
			{
				index++;
				Material.mainTexture = Frames[index];
				renderer.material = Material;
				dTime = 0f;
			}
			else
			{
				index = 0;
			}
		}
	}
}
