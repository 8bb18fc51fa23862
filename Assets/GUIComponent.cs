/*
 * Names the GUI elements Health, Bullet, Clip and an Init value.
 */
using UnityEngine;
using System;

[Serializable]
public enum GUIComponent{ 
	Health,
	Bullet,
	Clip,
	Init
		
}
