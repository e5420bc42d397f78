/*
 * Serializable enum of aspect-ratio choices; NAN, being first, is the default value.
 */
using UnityEngine;
using System;

[Serializable]
public enum AspectRatioExtended
{
	NAN,
	iPhone,
	iPad,
}
