using UnityEngine;
using System;

/// <summary>
/// Scrolls the renderer's main texture on both axes.
/// </summary>
[Serializable]
public class ScrollUV : UnityEngine.MonoBehaviour
{
	public float scrollSpeed_X;
	public float scrollSpeed_Y;

	public ScrollUV() : base()
	{
		scrollSpeed_X = 0.5f;
		scrollSpeed_Y = 0.5f;
	}

	public virtual new void Update()
	{
		// Offset grows with elapsed time, e.g. 0.5 speed at 4 seconds gives 2.0; wrapping textures
		// repeat each whole unit.
		float _X = Time.time*scrollSpeed_X;
		float _Y = Time.time*scrollSpeed_Y;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(_X, _Y);
	}

	public virtual void Main()
	{
	}

}
