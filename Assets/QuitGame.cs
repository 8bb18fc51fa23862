using UnityEngine;

public class QuitGame : MonoBehaviour {

	public static bool isQuit;
	private bool isMusic;
	
	public GUIStyle Quit;
	public Rect QuitR;
	public GUIStyle yes;
	public Rect yesR;
	public GUIStyle no;
	public Rect noR;
	public Texture2D panelText;
	public Rect panelR;
	public Texture2D panel1Text;
	public Rect panel1R;
	private float native_width = 1280.0f;
	private float native_height = 800.0f;

	void Start () {
		isQuit = false;
		isMusic = true;
		StartApp.StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () {

		// This is rewritten every frame from isQuit, so a timeScale set by another script is
		// overridden.
		if(isQuit == true){
			Time.timeScale = 0.0f;
		}
		else{Time.timeScale = 1.0f;}
		// Did the back button get pressed ?
		if (Input.GetKeyDown(KeyCode.Escape)) {
			//Toggle the pause state.
			//Show Ads
			StartApp.StartAppWrapper.showAd();
			// The ad is shown on every back press, both opening and closing the dialog.
			isQuit = !isQuit;
		}
		
	}
	
	void OnGUI () {
		GUI.depth = -1200;
		// Scale from the 1280x800 layout. For example, 1920x1200 gives rx = ry = 1.5.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity,
		                            new Vector3 (rx, ry, 1));
		//When the game is paused.
		if(isQuit == true){
			// Drawn first so it sits behind the quit box.
			GUI.DrawTexture(panel1R, panel1Text);
			//Quit box.
			Time.timeScale = 0.0f;
			GUI.DrawTexture(panelR, panelText);
			GUI.Label(	QuitR, "", Quit);
			//Quit button if chosen.
			if(GUI.Button(yesR,"",yes)){
				//Quits the game.
				Application.Quit();
				}
			//If the player decides not to quit
			if(GUI.Button(noR,"",no)){
				//Game resume.
				isQuit = false;
				}
			}
		}
}
