/*
 * Counts Update calls and, each time a second of frame time has built up, publishes the count in
 * the static FPS field and starts over.
 */
using UnityEngine;

public class Fps : MonoBehaviour
{
	public static float fpsDuration;

	public static int fps;

	public static int FPS;

	private void Start()
	{
	}

	private void Update()
	{
		fpsDuration += Time.deltaTime;
		fps++;
		if (fpsDuration >= 1f)
		{
			FPS = fps;
			fps = 0;
			fpsDuration = 0f;
		}
	}

	private void OnGUI()
	{
	}
}
