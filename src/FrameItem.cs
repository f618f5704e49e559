/*
 * Serializable data for one effect frame: a texture or atlas entry, offsets and a 0–255 alpha.
 */
using System;
using UnityEngine;

[Serializable]
public class FrameItem
{
	public string strFrame;

	public Texture2D Frame;

	public TexPackerUnitData texPacker;

	public Vector3 Offset = Vector3.zero;

	public Vector3 texOffset = Vector3.zero;

	public float fAlpha = 255f;
}
