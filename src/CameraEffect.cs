using UnityEngine;

/// <summary>
/// The battle camera's shake: Shake swings it up and down about its rest position for ShakeTime
/// seconds, ShakeOneShot jolts it up for one frame; both leave it back at rest.
/// </summary>
public class CameraEffect : MonoBehaviour
{
	public static CameraEffect Instance;

	public float ShakeTime = 0.5f;

	public float Amplitude = 8f;

	private Vector3 restPosition;

	private bool shaking;

	private bool jolt;

	private bool swingUp;

	private float timeLeft;

	private void Awake()
	{
		Instance = this;
	}

	public void Shake()
	{
		Begin(ShakeTime);
	}

	public void ShakeOneShot()
	{
		Begin(0f);
		jolt = true;
	}

	private void Begin(float time)
	{
		// A shake that starts during another keeps the first rest position.
		if (!shaking)
		{
			restPosition = transform.position;
		}
		shaking = true;
		swingUp = true;
		timeLeft = time;
	}

	private void Update()
	{
		if (!shaking)
		{
			return;
		}
		if (timeLeft > 0f || jolt)
		{
			jolt = false;
			timeLeft -= Time.deltaTime;
			transform.position = restPosition + Vector3.up * (swingUp ? Amplitude : -Amplitude);
			swingUp = !swingUp;
		}
		else
		{
			transform.position = restPosition;
			shaking = false;
		}
	}
}
