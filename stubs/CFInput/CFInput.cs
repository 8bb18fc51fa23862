// Stand-in for Control Freak's CFInput: there are no touch controls here, so each key is read from
// Unity's Input.
using UnityEngine;

public static class CFInput
{
	public static bool GetKeyDown(KeyCode key)
	{
		return Input.GetKeyDown(key);
	}
}
