/*
 * Each physics step casts a ray leftward and, on a hit, draws it and logs the hit distance and
 * collider.
 */
using UnityEngine;

[System.Serializable]
public class distanceRange : MonoBehaviour
{
	public Transform other;

	public distanceRange()
	{
	}

	public void Start()
	{

	}

	public void FixedUpdate()
	{
		var hitInfo = new RaycastHit();
		// The ray's origin keeps only this object's height, with x and z set to zero.
		if (Physics.Raycast(
			new Ray(
				new Vector3(0, transform.position.y, 0),
				Vector3.left
			),
			out hitInfo
		)) {
			Debug.DrawRay(new Vector3(0, transform.position.y, 0), Vector3.left);
			Debug.Log("distance is" + hitInfo.distance);
			Debug.Log("Distance to other: " + hitInfo.collider);
		}
	}

	public void Main()
	{
	}
}
