/*
 * Lists five character movement states, from Idle through Walking, Trotting, Running and Jumping.
 */
using System;
using UnityEngine;

[Serializable]
public enum CharacterState {
	Idle,
	Walking,
	Trotting,
	Running,
	Jumping,
	
}
