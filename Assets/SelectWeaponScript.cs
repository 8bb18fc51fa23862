/*
 * Runs a weapon shop screen: Next and Previous cycle weaponIndex through 0–4, Update shows only
 * the matching model from weaponArray, and OnGUI draws the saved total score plus, for indices
 * 1–4, a price box, an equip button and Back. Buying subtracts the price from totalScore, writes
 * it back under the totalScore key and sets that weapon's equip flag to 1, after which its equip
 * button is no longer drawn.
 */
using UnityEngine;

public class SelectWeaponScript : MonoBehaviour {

	public int weaponIndex = 0;
	public GameObject[] weaponArray;

	public GUIStyle next;
	public Rect nextR;

	public GUIStyle previous;
	public Rect previousR;

	public GUIStyle equips;
	public Rect equipR;

	public GUIStyle Backs;
	public Rect BackR;

	/// <summary>
	/// Prices for indices 1–4, in score points.
	/// </summary>
	public int weapon2Price = 250;
	public int weapon3Price = 400;
	public int weapon4Price = 500;
	public int weapon5Price = 650;

	float native_width = 1280;
	float native_height = 800;
	
	/// <summary>
	/// Sizes and offsets of the price box and score box in 1280×800 design units; each is centred
	/// horizontally, for example the 300-wide score box starts at 640 − 150 = 490.
	/// </summary>
	public float offsetY = 40;
	public float sizex = 100;
	public float sizey = 40;
	
	public float offsetY1 = 40;
	public float sizex1 = 300;
	public float sizey1 = 80;

		void Start () {
		weaponIndex = 0;
		totalScore = PlayerPrefs.GetInt("totalScore");
	}

	public int temp;
	public int totalScore;
	public int totalScore1;

	void Update () {
		Debug.Log("Score" + totalScore);
		// Exactly one element stays active, the one at weaponIndex; Next and Previous wrap at 4
		// regardless of the array length.
		for (int i = 0; i < weaponArray.Length; i++) {
			if(i == weaponIndex){
				weaponArray[i].SetActive(true);
			}
			else{
				weaponArray[i].SetActive(false);
			}
		}


	}

	void OnGUI(){
		float ScreenX, ScreenY;
		ScreenX = Screen.width / native_width;
		ScreenY = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3(ScreenX,ScreenY,1));
		GUI.Box (new Rect (native_width / 2 - sizex1 / 2,  offsetY1, sizex1, sizey1), "TotalScore:"+totalScore );


		if(GUI.Button(nextR,string.Empty,next)){

			if(weaponIndex == 4){
				weaponIndex = 0;
			}
			else{
				weaponIndex++;
			}

		}

		if(GUI.Button(previousR,string.Empty,previous)){
			
			if(weaponIndex == 0){
				weaponIndex = 4;
			}
			else{
				weaponIndex--;
			}
			
		}
		if (weaponIndex == 1) {
			GUI.Box(new Rect(native_width/2 -sizex/2,offsetY,sizex,sizey),"Price:" + weapon2Price);
			if(PlayerPrefs.GetInt("ShotEquip") != 1){
				if (GUI.Button (equipR, string.Empty, equips)){
					// A purchase needs strictly more score than the price: with 250 the weapon
					// costing 250 stays unbought, with 251 it is bought and 1 remains.
					if(weapon2Price < totalScore){
						PlayerPrefs.SetInt ("ShotEquip", 1);
						totalScore = totalScore - weapon2Price;
						PlayerPrefs.SetInt("totalScore",totalScore );
					}
				}
			}
	

			
			// Back is drawn only inside the branches for indices 1–4, so it is absent while index
			// 0 is shown.
			if(GUI.Button(BackR,string.Empty,Backs)){
				Application.LoadLevel("Main_menu");
			}
		}

		if (weaponIndex == 2) {
			GUI.Box(new Rect(native_width/2 -sizex/2,offsetY,sizex,sizey),"Price:" + weapon3Price);
			if(PlayerPrefs.GetInt("PistolEquip") != 1){
				if (GUI.Button (equipR, string.Empty, equips)){
					if(weapon3Price < totalScore){
						PlayerPrefs.SetInt ("PistolEquip", 1);
						totalScore = totalScore - weapon3Price;
						PlayerPrefs.SetInt("totalScore",totalScore );
					}
				}
			}

			
			if(GUI.Button(BackR,string.Empty,Backs)){
				Application.LoadLevel("Main_menu");
			}
		}
		if (weaponIndex == 3) {
			GUI.Box(new Rect(native_width/2 -sizex/2,offsetY,sizex,sizey),"Price:" + weapon4Price);

			if(PlayerPrefs.GetInt("GrenadeEquip") != 1){

				if (GUI.Button (equipR, string.Empty, equips)){
					if(weapon4Price < totalScore){
						PlayerPrefs.SetInt ("GrenadeEquip", 1);
						totalScore = totalScore - weapon4Price;
						PlayerPrefs.SetInt("totalScore",totalScore );
					}
				}
			}

			
			if(GUI.Button(BackR,string.Empty,Backs)){
				Application.LoadLevel("Main_menu");
			}
		}
		if (weaponIndex == 4) {
			GUI.Box(new Rect(native_width/2 -sizex/2,offsetY,sizex,sizey),"Price:"+ weapon5Price);
			if(PlayerPrefs.GetInt("SniperEquip") != 1){
				if (GUI.Button (equipR, string.Empty, equips)){
					if(weapon5Price < totalScore){
						PlayerPrefs.SetInt ("SniperEquip", 1);
						totalScore = totalScore - weapon5Price;
						PlayerPrefs.SetInt("totalScore",totalScore );
					}
				}
			}

			
			if(GUI.Button(BackR,string.Empty,Backs)){
				Application.LoadLevel("Main_menu");
			}
		}



	}


}
