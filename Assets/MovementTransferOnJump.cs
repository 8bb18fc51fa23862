/*
 * Lists four modes, from None to PermaLocked, for transferring movement on jump.
 */
using System;
using UnityEngine;

[Serializable]
public enum MovementTransferOnJump {
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked
}
