/*
 * Scrolls the renderer's main texture by setting its offset each frame from elapsed time times
 * per-axis speeds.
 */
using UnityEngine;
using System;

[Serializable]
public class ScrollUV : UnityEngine.MonoBehaviour
{
	public float scrollSpeed_X;
	public float scrollSpeed_Y;

	public ScrollUV()
	{
		scrollSpeed_X = 0.5f;
		scrollSpeed_Y = 0.5f;
	}

	public virtual void Update()
	{
		// Offset is absolute, not incremental: after 4 seconds at speed 0.5 it is (2, 2).
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(Time.time*scrollSpeed_X, Time.time*scrollSpeed_Y);
	}

	public virtual void Main()
	{
	}

}
