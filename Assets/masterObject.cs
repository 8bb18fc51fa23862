/*
 * Keeps the level score in a static counter, counts down a round timer, and draws score, total,
 * timer and distance boxes laid out for 1280×800 and stretched to the screen. When time runs out
 * it shows one interstitial ad plus main-menu and restart buttons. Each frame the loaded scene's
 * name picks a distance value and a score target. Reaching the target adds the score once to the
 * saved "totalScore" and sets levelCompleteGUI.isComplete.
 */
using UnityEngine;

[System.Serializable]
public class masterObject:MonoBehaviour {
	/// <summary>
	/// Static so every instance and other scripts share one counter; Start resets it to zero so a
	/// reloaded scene starts from nothing.
	/// </summary>
	[System.NonSerialized]
	public static int currentScore = 0;
	public GUIStyle font;
	public float offsetY=40;
	public float sizex=100;
	public float sizey=40;
	public float offsetY1=40;
	public float sizex1=300;
	public float sizey1=80;
	public float offsetY2=40;
	public float sizex2=300;
	public float sizey2=80;
	public float offsetY3=40;
	public float sizex3=300;
	public float sizey3=80;
	public float myTimer=25;
	private float native_width=1280;
	private float native_height=800;
	public GUIStyle MainMenuS;
	public Rect MainMenuR;
	public GUIStyle RestartS;
	public Rect RestartR;
	public GUIStyle backS;
	public Rect backR;
	public int range;
	public int range1;
	public int range2=10,range3=15,range4=20,range5=25;
	public ballFall inst;
	public object totalScore;
	public object totaldistance;
	public int temp;
	/// <summary>
	/// Cleared after the total is saved, so later frames of the same load do not add the score
	/// again.
	/// </summary>
	public bool score=true;
	public bool adToggle;
	public void  Start (){
		currentScore = 0;
		adToggle = true;
	}

	public void  OnGUI (){
		// Screen.width is an int divided by a float, so this is real division: a 1920-wide screen
		// gives 1.5.
		float wScale = Screen.width/native_width;
		float hScale = Screen.height/native_height;
		
		// Every later GUI call in this method is scaled by this matrix, so all rects are in
		// 1280×800 units.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (wScale, hScale, 1f));
		// (int)1280/7 is integer division giving 182, so with sizex 100 the box spans x 132 to
		// 232.
		GUI.Box (new Rect (((int)native_width/7) - sizex/2 ,offsetY, sizex,sizey), "Score: " + (currentScore),font);
		GUI.Box (new Rect (((int)native_width/7) - sizex1/2 , offsetY1, sizex1, sizey1), "TotalScore: " + (temp),font);
		GUI.Box (new Rect (((int)native_width/7) - sizex1/2 , offsetY2, sizex2, sizey2), "Timer: " + Mathf.RoundToInt(myTimer),font);
		GUI.Box (new Rect (((int)native_width/7) - sizex3/2 , offsetY3, sizex3, sizey3), "Distance: " + range,font);
		
		// Strictly below zero; Update's last decrement normally carries the timer past zero, so
		// the panel appears.
		if(myTimer<0){
			GUI.Box (backR,"", backS);
			if(GUI.Button (MainMenuR, "",MainMenuS)){
				Application.LoadLevel("Main_menu");
			}
			if (GUI.Button (RestartR,"", RestartS)) {
				Application.LoadLevel(Application.loadedLevel);
			}
		} 
	}

	public void  IncScore (){
		currentScore+=100;
	}

	public void  Update (){
		// Stops decrementing once not positive, so the timer ends at a small negative value.
		if (myTimer>0){
			myTimer-= Time.deltaTime;
		}
		// adToggle is cleared only after an ad was shown, so availability is rechecked every frame
		// until one is.
		if(myTimer<=0&&adToggle){
			if(HZInterstitialAd.isAvailable("")){
				HZInterstitialAd.show("");
				adToggle=false;
			}
		}
		if(Application.loadedLevelName == "Level_01") {
			// The displayed distance is the level's range field plus five; Level_02 with range2 =
			// 10 shows 15.
			range= range1+5;
			// Completion needs currentScore exactly equal to the target; the saved total is read,
			// increased by the score and written back.
			if (currentScore == 300 && score) {
				temp=PlayerPrefs.GetInt("totalScore");
				temp+=currentScore;
				PlayerPrefs.SetInt("totalScore",temp);
				score = false;
				levelCompleteGUI.isComplete = true;
			} 

		} 
		if(Application.loadedLevelName == "Level_02") {
			range=range2+5;
			if (currentScore == 500 && score) {
				levelCompleteGUI.isComplete = true;
				temp=PlayerPrefs.GetInt("totalScore");
				temp+=currentScore;
				PlayerPrefs.SetInt("totalScore",temp);
				score = false;
			}
		} 
		if(Application.loadedLevelName == "Level_03") {
			range=range3+5;
			if (currentScore == 700 && score) {
				levelCompleteGUI.isComplete = true;
				temp=PlayerPrefs.GetInt("totalScore");
				temp+=currentScore;
				PlayerPrefs.SetInt("totalScore",temp);
				score = false;
			}
		} 
		if(Application.loadedLevelName == "Level_04") {
			range=range4+5;
			if (currentScore == 1000 && score) {
				levelCompleteGUI.isComplete = true;
				temp=PlayerPrefs.GetInt("totalScore");
				temp+=currentScore;
				PlayerPrefs.SetInt("totalScore",temp);
				score = false;
			}

		} 
		if(Application.loadedLevelName == "Level_05") {
			range=range5+5;
			if (currentScore == 900 && score) {
				levelCompleteGUI.isComplete = true;
				temp=PlayerPrefs.GetInt("totalScore");
				temp+=currentScore;
				PlayerPrefs.SetInt("totalScore",temp);
				score = false;
			}
		}

	}
}
