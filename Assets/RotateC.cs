/*
 * Lists rotation control modes: Classic, Accelerometer input or gyroscope input.
 */
using System;
using UnityEngine;

[Serializable]
public enum RotateC {
	Classic,
	Accelerometer,
	gyroscope	
}
