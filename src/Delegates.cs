using UnityEngine;

/// <summary>
/// Called when a clip completes, at the hit frame, or at an audio cue.
/// </summary>
public delegate void CompleteHandle();

/// <summary>
/// Receives one value of a clip's nContinueList per advanced frame.
/// </summary>
public delegate void CommonContinueHandle(int value);

/// <summary>
/// Plays the shared effect of that name at the target, mirrored when isConvert is set.
/// </summary>
public delegate void CommonEffectHandle(string sharedEffectStr, Vector3 target, bool isConvert, FrameAnimation frameAnimation, WrapMode mode);
