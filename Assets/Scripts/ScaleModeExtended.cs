/*
 * Serializable enum of scale modes, fit or fill, whose zero default is NAN.
 */
using UnityEngine;
using System;

[Serializable]
public enum ScaleModeExtended
{
	NAN,
	ScaleToFit,
	ScaleToFill,
}
