using UnityEngine;

[System.Serializable]
public class mload : MonoBehaviour {
	/// <summary>
	/// Does nothing when the object starts.
	/// </summary>
	public void  Start (){
	
	}
	
	/// <summary>
	/// Does nothing each frame.
	/// </summary>
	public void  Update (){
}
}
