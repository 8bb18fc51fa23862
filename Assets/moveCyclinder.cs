/*
 * Turns the horizontal input axis into frame-scaled torque about the object's local back
 * direction.
 */
using UnityEngine;

[System.Serializable]
public class moveCyclinder : MonoBehaviour {
	public int rotationSpeed = 100;

	public void  Update (){
		float rotation = Input.GetAxis ("Horizontal") * rotationSpeed;
		rotation *= Time.deltaTime;
		rigidbody.AddRelativeTorque (Vector3.back*rotation);
	
}
}
