/*
 * Shows a scaled level-complete panel once the static isComplete flag is set, then freezes time,
 * records progress in PlayerPrefs and offers main-menu, restart and next-level buttons. Start
 * clears the flag and restores normal time on each scene load. Update then pauses the game, and
 * OnGUI draws the panel and shows one interstitial ad per scene when one is available.
 */
using UnityEngine;

[System.Serializable]
public class levelCompleteGUI : MonoBehaviour
{
	private float native_width;
	private float native_height;

	public GUIStyle backS;
	public Rect backR;
	public GUIStyle MainMenuS;
	public Rect MainMenuR;
	public GUIStyle RestartS;
	public Rect RestartR;
	public GUIStyle NextS;
	public Rect NextR;
	public float myTimer;
	[System.NonSerialized]
	public static bool isComplete;
	public GameObject addObject;
	public bool adToggle;

	public levelCompleteGUI()
	{
		// These are the reference resolution the Rect fields are laid out in, and OnGUI scales it
		// to the real screen.
		native_width = 1280f;
		native_height = 800f;
	}

	public void Start()
	{
		isComplete = false;
		Time.timeScale = 1;
		adToggle = true;
	}

	public void OnGUI()
	{
		// For example, a 2560x1600 screen gives rx = ry = 2, doubling every Rect.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));
		GUI.depth = -1000;
		if (isComplete) {
			if (adToggle)
			{
				if (HZInterstitialAd.isAvailable(""))
				{
					HZInterstitialAd.show("");
					adToggle = false;
				}
			}
			GUI.Box(backR, "", backS);
			if (GUI.Button(MainMenuR, "", MainMenuS))
				Application.LoadLevel("Main_menu");
			if (GUI.Button(RestartR, "", RestartS))
				Application.LoadLevel(Application.loadedLevel);
			// Level_05 gets no Next button.
			if (!Application.loadedLevelName.Equals("Level_05"))
				if (GUI.Button(NextR, "", NextS))
					Application.LoadLevel(Application.loadedLevel+1);
		}
	}

	public void Update()
	{
		if (isComplete) {
			Time.timeScale = 0;
			// SavedLevel is only raised to this level's number, never lowered.
			if (Application.loadedLevelName.Equals("Level_01") && PlayerPrefs.GetInt("SavedLevel") < 1)
				PlayerPrefs.SetInt("SavedLevel", 1);
			if (Application.loadedLevelName.Equals("Level_02") && PlayerPrefs.GetInt("SavedLevel") < 2)
				PlayerPrefs.SetInt("SavedLevel", 2);
			if (Application.loadedLevelName.Equals("Level_03") && PlayerPrefs.GetInt("SavedLevel") < 3)
				PlayerPrefs.SetInt("SavedLevel", 3);
			if (Application.loadedLevelName.Equals("Level_04") && PlayerPrefs.GetInt("SavedLevel") < 4)
				PlayerPrefs.SetInt("SavedLevel", 4);
			if (Application.loadedLevelName.Equals("Level_05") && PlayerPrefs.GetInt("SavedLevel") < 5)
				PlayerPrefs.SetInt("SavedLevel", 5); 
		}
	}

	public void Main()
	{
	}
}
