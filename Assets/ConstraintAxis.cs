/*
 * Names the three spatial axes, X, Y and Z, as enum values.
 */
using System;
using UnityEngine;

[Serializable]
public enum ConstraintAxis {
	X,
	Y,
	Z
}
