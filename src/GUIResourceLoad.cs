/*
 * A MonoBehaviour whose two serialized texture arrays are returned as the same references by
 * getter-only IGUIResourceLoad properties.
 */
using UnityEngine;


public class GUIResourceLoad : MonoBehaviour, IGUIResourceLoad{
	
	public Texture2D[] m_baseTexResource;
	public Texture2D[] m_storageTexResource;



	public Texture2D[] _baseTexResource{
		get { return m_baseTexResource;}
	}
	
	public Texture2D[] _storageTexResource{
		get { return m_storageTexResource;}
	}
}
