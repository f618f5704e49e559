/*
 * Serializable record for one sprite in a packed atlas; EffectUnit uses its uvs for the mesh and
 * spriteSourceSize_W/H for the quad scale.
 */
using System;
using UnityEngine;

[Serializable]
public class TexPackerUnitData
{
	public string name;

	public float frame_X;

	public float frame_Y;

	public float frame_W;

	public float frame_H;

	public bool rotated;

	public bool trimmed;

	public float spriteSourceSize_X;

	public float spriteSourceSize_Y;

	public float spriteSourceSize_W;

	public float spriteSourceSize_H;

	public float sourceSize_W;

	public float sourceSize_H;

	public Vector2[] uvs;

	public Rect texCoords;
}
