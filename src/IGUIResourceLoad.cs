using UnityEngine;

/// <summary>
/// Read-only access to GUIResourceLoad's texture arrays.
/// </summary>
public interface IGUIResourceLoad
{
	Texture2D[] _baseTexResource { get; }

	Texture2D[] _storageTexResource { get; }
}
