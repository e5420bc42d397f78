/*
 * Serializable enum of three values, Linear, Cubic and Exponential; Linear is the default.
 */
using UnityEngine;
using System;

[Serializable]
public enum OutputForceType
{
	Linear,
	Cubic,
	Exponential,
}
