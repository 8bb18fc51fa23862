/*
 * Drives a mission-select screen: Start builds a table of fifteen missions from fixed briefing
 * text and PlayerPrefs flags, Update eases this object toward a scene marker for the shown mission
 * and steps past locked ones, and OnGUI draws the briefing, mode label and completion badge and
 * handles Back, Next and Start Mission. All three share lvlNum as the shown mission and use it
 * directly as an index into levelarr, so entries 1–15 are the missions and Start must fill them
 * before the first Update. Start Mission passes a scene name to a LoadingScreen object and then
 * hides the whole GUI.
 */
using UnityEngine;

public class SelectMissionScript : MonoBehaviour {

	/// <summary>
	/// One mission entry: status marks it unlocked, comStatus marks it completed, description is
	/// the briefing panel text and mode is the objective label shown above it; num and mode are
	/// only filled in when the mission is unlocked, so a locked entry keeps 0 and null.
	/// </summary>
	public struct level{
		public int num;						
		public bool status;
		public string description;
		public bool comStatus;
		public string mode;
	};

	/// <summary>
	/// Indexed by mission number, so slots 1–15 hold the missions; Next reads lvlNum + 1, which
	/// reaches index 15 at most, inside the 20 slots.
	/// </summary>
	private level[] levelarr = new level[20];

	/// <summary>
	/// Radio-style briefing texts, one per mission number, each opening with a difficulty line.
	/// </summary>
	private string M1 = "Difficulty: Easy\n\nAlright Lieutenant! " +
						"This is the start of your Campaign. " +
						"Your first mission's objective is " +
						"to attack at the Enemy Basecamp at midnight. " +
						"Mission will be completed once you take all the soldiers down.\n\n" +
						"Over and Out\nCaptain.";
	private string M2 = "Difficulty: Easy\n\nWell Done LT.! " +
						"Good work out there. " +
						"Everything is going according to the plan. " +
						"Your Second mission's objective is to take down the enemy's soldiers " +
						"to gain access inside the Basecamp.\n\n" +
						"Over and Out\nCaptain.";
	private string M3 = "Difficulty: Medium\n\nGreat Work LT.! " +
						"You've successfully gained access of the Basecamp. " +
						"Your third mission's objective is to infiltrate the Basecamp. " +
						"Just be careful. Enemy have there soldiers appointed on top of the Watch Towers.\n\n" +
						"Over and Out\nCaptain.";
	private string M4 = "Difficulty: Easy\n\nGet out of the base camp ASAP. " +
						"Sending you the coordinates to the secret passage way out of the base camp. " +
						"This is the most difficult mission of your Campaign. Take care kid.\n\n" +
						"Over and Out\nCaptain.";
	private string M5 = "Difficulty: Medium\n\nGetting out of the Base camp was not an easy job but you were able to do it very well. " +
		"We're gonna drop you off at the Enemy Aircrafts Carrier. " +
		"Take down all the enemies. This is the last mission of your Campaign.\n\nOver and Out\nCaptain.";

	private string M6 = "Difficulty: Medium\n\nAlright Lieutenant! " +
		"This is the start of your Campaign. " +
		"Your first mission's objective is " +
		"to attack at the Enemy Basecamp at midnight. " +
		"Mission will be completed once you take all the soldiers down.\n\n" +
		"Over and Out\nCaptain.";
	private string M7 = "Difficulty: Medium\n\nWell Done LT.! " +
		"Good work out there. " +
		"Everything is going according to the plan. " +
		"Your Second mission's objective is to take down the enemy's soldiers " +
		"to gain access inside the Basecamp.\n\n" +
		"Over and Out\nCaptain.";
	private string M8 = "Difficulty: Hard\n\nGreat Work LT.! " +
		"You've successfully gained access of the Basecamp. " +
		"Your third mission's objective is to infiltrate the Basecamp. " +
		"Just be careful. Enemy have there soldiers appointed on top of the Watch Towers.\n\n" +
		"Over and Out\nCaptain.";
	private string M9 = "Difficulty: Hard\n\nGet out of the base camp ASAP. " +
		"Sending you the coordinates to the secret passage way out of the base camp. " +
		"This is the most difficult mission of your Campaign. Take care kid.\n\n" +
		"Over and Out\nCaptain.";
	private string M10 = "Difficulty: Extreme\n\nGetting out of the Base camp was not an easy job but you were able to do it very well. " +
		"We're gonna drop you off at the Enemy Aircrafts Carrier. " +
		"Take down all the enemies. This is the last mission of your Campaign.\n\nOver and Out\nCaptain.";

	private string M11 = "Difficulty: Extreme\n\nAlright Lieutenant! " +
		"This is the start of your Campaign. " +
		"Your first mission's objective is " +
		"to attack at the Enemy Basecamp at midnight. " +
		"Mission will be completed once you take all the soldiers down.\n\n" +
		"Over and Out\nCaptain.";
	private string M12 = "Difficulty: Hard\n\nWell Done LT.! " +
		"Good work out there. " +
		"Everything is going according to the plan. " +
		"Your Second mission's objective is to take down the enemy's soldiers " +
		"to gain access inside the Basecamp.\n\n" +
		"Over and Out\nCaptain.";
	private string M13 = "Difficulty: Medium\n\nGreat Work LT.! "+ 
		"You've successfully gained access of the Basecamp. "+ 
		"Your third mission's objective is to infiltrate the Basecamp. "+ 
		"Just be careful. Enemy have there soldiers appointed on top of the Watch Towers.\n\n"+ 
		"Over and Out\nCaptain.";
	private string M14 = "Difficulty: Hard\n\nGet out of the base camp ASAP. " +
		"Sending you the coordinates to the secret passage way out of the base camp. "+ 
		"This is the most difficult mission of your Campaign. Take care kid.\n\n"+ 
		"Over and Out\nCaptain.";
	private string M15 = "Difficulty: Extreme\n\nGetting out of the Base camp was not an easy job but you were able to do it very well. " +
		"We're gonna drop you off at the Enemy Aircrafts Carrier. "+ 
		"Take down all the enemies. This is the last mission of your Campaign.\n\nOver and Out\nCaptain.";

	/// <summary>
	/// Each GUIStyle/Rect pair is set in the Inspector; the rects are in 1280×800 design
	/// coordinates because OnGUI scales the GUI matrix from that size.
	/// </summary>
	public GUIStyle Next;
	public  Rect  NextR;
	public GUIStyle MissionNum;
	public  Rect  MissionNumR;

	public GUIStyle Back;
	public Rect BackR;

	public GUIStyle Previous;

	public Rect PreviousR;

	public GUIStyle BriefLabel;
	public Rect BriefLabelR;

	public GUIStyle Background;
	public Rect BackgroundR;

	public GUIStyle DisPanel;
	public Rect DisPanelR;

	public GUIStyle startMission;
	public Rect startMissionR;

	public GUIStyle MissionStat;
	public Rect MissionStatR;

	public GUIStyle Mode;
	public Rect ModeR;

	/// <summary>
	/// Set by Start Mission; once true, OnGUI draws nothing, so no button can be pressed again.
	/// </summary>
	private 	bool isLoading;

	/// <summary>
	/// Mission currently shown, always 1–15; changed by Next and by Update when it steps past a
	/// locked mission.
	/// </summary>
	private int lvlNum;

	/// <summary>
	/// Used as a rate, not an angle: multiplied by Time.deltaTime it becomes the Lerp factor Update
	/// uses to ease y and z toward the marker.
	/// </summary>
	public float RotationSpeed;
	private Vector3 targetPosition;
	private Quaternion _lookRotation;
	private Vector3 _direction;
	
	float native_width = 1280;
	float native_height = 800;
	
	void Start(){
		// Resets time to normal speed so Update's deltaTime-based easing moves even if timeScale
		// was changed before this scene started.
		Time.timeScale 			= 1;
		levelarr[0] = new level();
		levelarr[1] = new level();
		levelarr[2] = new level();
		levelarr[3] = new level();
		levelarr[4] = new level();
		levelarr[5] = new level();
		levelarr[6] = new level();
		levelarr[7] = new level();
		levelarr[8] = new level();
		levelarr[9] = new level();
		levelarr[10] = new level();
		levelarr[11] = new level();
		levelarr[12] = new level();
		levelarr[13] = new level();
		levelarr[14] = new level();
		levelarr[15] = new level();
		levelarr[16] = new level();

		// Briefing text is set for every mission whether or not it is unlocked; OnGUI shows it
		// only for unlocked ones.
		levelarr [1].description = "Apocalypse:\nThe Beginning\n\nSurvive\n\n" +
												"Difficulty: Easy\n\n" +
												"Number of Soldiers: 4\n" +
												"Time to Survive: 25 seconds";
		levelarr [2].description = "Apocalypse:\nThe Beginning\n\nDefend\n\n" +
												"Difficulty: Easy\n\n" +
												"Number of Soldiers: 10\n";
		levelarr [3].description = "Infiltration:\n\nEliminate\n\n" +
												"Difficulty: Medium\n\n" +
												"Number of Soldiers: 12\n";
		levelarr [4].description = "Apocalypse:\nThe Beginning\n\nEliminate\n\n" +
													"Difficulty: Easy\n\n" +
													"Number of Soldiers: 4\n";
		levelarr [5].description = "Infiltration:\n\nSurvive\n\n" +
												"Difficulty: Medium\n\n" +
												"Number of Soldiers: 12\n" +
												"Time to Survive: 35 seconds";
		levelarr [6].description= "Infiltration:\n\nDefend\n\n" +
												"Difficulty: Medium\n\n" +
												"Number of Soldiers: 14\n";
		levelarr [7].description= "Execution:\nThe Orders\n\nSurvive\n\n" +
												"Difficulty: Medium\n\n" +
												"Number of Soldiers: 20\n" +
												"Time to Survive: 60 seconds";
		levelarr [8].description= "Ruins:\nThe Darkness\n\nSurvive\n\n" +
												"Difficulty: Hard\n\n" +
												"Number of Soldiers: 30\n" +
												"Time to Survive: 90 seconds";
		levelarr [9].description = "Execution:\nThe Orders\n\nDefend\n\n" +
												"Difficulty: Hard\n\n" +
												"Number of Soldiers: 18\n";
		levelarr [10].description = "Revenge:\nThe Rise\n\nEliminate\n\n" +
												"Difficulty: Extreme\n\n" +
												"Number of Soldiers: 32\n";
		levelarr [11].description = "Revenge:\nThe Rise\n\nDefend\n\n" +
												"Difficulty: Extreme\n\n" +
												"Number of Soldiers: 20\n";
		levelarr [12].description = "Ruins:\nThe Darkness\n\nDefend\n\n" +
												"Difficulty: Hard\n\n" +
												"Number of Soldiers: 20\n";
		levelarr [13].description = "Execution:\nThe Orders\n\nEliminate\n\n" +
													"Difficulty: Medium\n\n" +
													"Number of Soldiers: 20\n";
		levelarr [14].description = "Ruins:\nThe Darkness\n\nEliminate\n\n" +
													"Difficulty: Hard\n\n" +
													"Number of Soldiers: 30\n";
		levelarr [15].description = "Revenge:\nThe Rise\n\nSurvive\n\n" +
													"Difficulty: Extreme\n\n" +
													"Number of Soldiers: 32\n" +
													"Time to Survive: 120 seconds";

		// Completion flags: a key equal to 1 marks the mission completed, and a missing key reads
		// as 0 from PlayerPrefs.GetInt, so it counts as not completed. OnGUI turns this into the
		// Completed badge or the Unlocked label.
		if (PlayerPrefs.GetInt ("Level1Com") == 1) {
						levelarr [1].comStatus = true;
				} else {
						levelarr [1].comStatus = false;
				}
		
		if (PlayerPrefs.GetInt ("Level2Com") == 1) {
						levelarr [2].comStatus = true;
				} else {
						levelarr [2].comStatus = false;
				}
		
		if (PlayerPrefs.GetInt ("Level3Com") == 1) {
						levelarr [3].comStatus = true;
				} else {
						levelarr [3].comStatus = false;
				}
		
		if (PlayerPrefs.GetInt ("Level4Com") == 1) {
						levelarr [4].comStatus = true;
				} else {
						levelarr [4].comStatus = false;
				}
		
		if (PlayerPrefs.GetInt ("Level5Com") == 1) {
						levelarr [5].comStatus = true;
				} else {
						levelarr [5].comStatus = false;
				}
		
		if (PlayerPrefs.GetInt ("Level6Com") == 1) {
						levelarr [6].comStatus = true;
				} else {
						levelarr [6].comStatus = false;
				}
		
		if (PlayerPrefs.GetInt ("Level7Com") == 1) {
						levelarr [7].comStatus = true;
				} else {
						levelarr [7].comStatus = false;
				}
		
		if (PlayerPrefs.GetInt ("Level8Com") == 1) {
						levelarr [8].comStatus = true;
				} else {
						levelarr [8].comStatus = false;
				}
		
		if (PlayerPrefs.GetInt ("Level9Com") == 1) {
						levelarr [9].comStatus = true;
				} else {
						levelarr [9].comStatus = false;
				}
		
		if (PlayerPrefs.GetInt ("Level10Com") == 1) {
						levelarr [10].comStatus = true;
				} else {
						levelarr [10].comStatus = false;
				}
		
		if (PlayerPrefs.GetInt ("Level11Com") == 1) {
						levelarr [11].comStatus = true;
				} else {
						levelarr [11].comStatus = false;
				}
		
		if (PlayerPrefs.GetInt ("Level12Com") == 1) {
						levelarr [12].comStatus = true;
				} else {
						levelarr [12].comStatus = false;
				}
		
		if (PlayerPrefs.GetInt ("Level13Com") == 1) {
						levelarr [13].comStatus = true;
				} else {
						levelarr [13].comStatus = false;
				}
		
		if (PlayerPrefs.GetInt ("Level14Com") == 1) {
						levelarr [14].comStatus = true;
				} else {
						levelarr [14].comStatus = false;
				}
		
		if (PlayerPrefs.GetInt ("Level15Com") == 1) {
						levelarr [15].comStatus = true;
				} else {
						levelarr [15].comStatus = false;
				}



		// Display begins at mission 1, which is unlocked unconditionally just below; that
		// guarantees Update's stepping and Next always come back to an unlocked mission.
		lvlNum = 1;
		levelarr [0].num = 1;
		levelarr [0].status = true;

		levelarr [1].num = 1;
		levelarr [1].status = true;
		levelarr [1].mode = "Survive";

		// Missions 2–15 unlock only when their LevelN key is exactly 1; only then do they get a
		// number and mode label, otherwise status stays false and mode stays null.
		if (PlayerPrefs .GetInt("Level2") == 1) {
			levelarr [2].num = 2;
			levelarr [2].status = true;
			levelarr [2].mode = "Defend";

		}
		if (PlayerPrefs .GetInt("Level3") == 1) {
			levelarr [3].num = 3;
			levelarr [3].status = true;
			levelarr [3].mode = "Eliminate";
		}
		if (PlayerPrefs .GetInt("Level4") == 1) {
			levelarr [4].num = 4;
			levelarr [4].status = true;
			levelarr [4].mode = "Eliminate";

		}
		if (PlayerPrefs .GetInt("Level5") == 1) {
			levelarr [5].num = 5;
			levelarr [5].status = true;
			levelarr [5].mode = "Survive";
		}
		if (PlayerPrefs .GetInt("Level6") == 1) {
			levelarr [6].num = 6;
			levelarr [6].status = true;
			levelarr [6].mode = "Defend";
		}
		if (PlayerPrefs .GetInt("Level7") == 1) {
			levelarr [7].num = 7;
			levelarr [7].status = true;
			levelarr [7].mode = "Survive";
		}
		if (PlayerPrefs .GetInt("Level8") == 1) {
			levelarr [8].num = 8;
			levelarr [8].status = true;
			levelarr [8].mode = "Survive";
		}
		if (PlayerPrefs .GetInt("Level9") == 1) {
			levelarr [9].num = 9;
			levelarr [9].status = true;
			levelarr [9].mode = "Defend";
		}
		if (PlayerPrefs .GetInt("Level10") == 1) {
			levelarr [10].num = 10;
			levelarr [10].status = true;
			levelarr [10].mode = "Eliminate";
		}
		if (PlayerPrefs .GetInt("Level11") == 1) {
			levelarr [11].num = 11;
			levelarr [11].status = true;
			levelarr [11].mode = "Defend";
		}
		if (PlayerPrefs .GetInt("Level12") == 1) {
			levelarr [12].num = 12;
			levelarr [12].status = true;
			levelarr [12].mode = "Defend";
		}
		if (PlayerPrefs .GetInt("Level13") == 1) {
			levelarr [13].num = 13;
			levelarr [13].status = true;
			levelarr [13].mode = "Eliminate";
		}
		if (PlayerPrefs .GetInt("Level14") == 1) {
			levelarr [14].num = 14;
			levelarr [14].status = true;
			levelarr [14].mode = "Eliminate";
		}
		if (PlayerPrefs .GetInt("Level15") == 1) {
			levelarr [15].num = 15;
			levelarr [15].status = true;
			levelarr [15].mode = "Survive";
		}
		
	}
	/// <summary>
	/// Each frame either eases toward the shown mission or, if it is locked, moves lvlNum by one;
	/// skipping several locked missions in a row therefore takes several frames, and the
	/// always-unlocked mission 1 ends the search.
	/// </summary>
	void Update () {

		// A locked mission 15 wraps to 1; any other locked one steps to the next number.
		if (levelarr [lvlNum].status) {
			// Looks up the scene object named Level plus the number, for example Level7; such an
			// object must exist for every unlocked mission.
			targetPosition 	 	 = GameObject.Find("Level" + lvlNum).transform.position;
			_direction 		 	 = (targetPosition - transform.position).normalized;
			_lookRotation 	 	 = Quaternion.LookRotation (_direction);
	
			// Keeps x and moves y and z a fraction of the remaining distance, z aiming 0.7 below
			// the marker's z: with RotationSpeed 5 at 50 fps the factor is 0.1, so each frame
			// closes 10% of the gap and the motion slows as it arrives.
			transform.position = new Vector3( transform.position.x,
			                                 Mathf.Lerp (transform.position.y, targetPosition.y, Time.deltaTime * RotationSpeed),
										     Mathf.Lerp (transform.position.z, targetPosition.z - 0.7f, Time.deltaTime * RotationSpeed));

		} 
		else if(lvlNum == 15)
				lvlNum = 1;
		else
				lvlNum ++;
		
	}
	void OnGUI(){

		float ScreenX, ScreenY;
		// Per-axis scale from 1280×800 to the real screen, for example 1920×1200 gives 1.5 on both
		// axes; dividing the int Screen.width by a float field keeps the fraction.
		ScreenX = Screen.width / native_width;
		ScreenY = Screen.height / native_height;
		// Every rect below is then drawn in design units and stretched to fit, without keeping the
		// aspect ratio.
		GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3(ScreenX,ScreenY,1));


		// isLoading is never reset in this class, so after Start Mission the screen stays blank,
		// Back and Next included.
		if(isLoading == false){

		// Mode is null for a locked mission, which draws an empty label until Update moves on.
		GUI.Label(ModeR, levelarr[lvlNum].mode, Mode);

		if(GUI.Button(BackR,"Back", Back))		
			Application.LoadLevel("Main_menu");

		// Briefing, description and mission number appear only for an unlocked mission, so a
		// locked one reached by Next shows without them for a frame.
		if(levelarr[lvlNum].status == true){
			GUI.Box(BriefLabelR,string.Empty,BriefLabel); 
			GUI.Box(DisPanelR, levelarr[lvlNum].description,DisPanel);
			GUI.Label(MissionNumR,"Mission: " + lvlNum,MissionNum);
		}
		// From 15, or from 14 when 15 is locked, it wraps to 1; otherwise it steps to the next
		// unlocked mission, or jumps two when the next is locked, and Update then keeps advancing
		// until it reaches an unlocked one.
		if(GUI.Button(NextR, "Next", Next)){
			// Example: at 12 with 13 locked, Next jumps to 14; if 14 is locked too, Update then
			// steps to 15 and, if that is locked, wraps to 1.
			if(lvlNum == 15){ 
				if(levelarr[1].status == true)
					lvlNum =1;
				
			}
		 	else if(levelarr[lvlNum + 1].status == true)
				lvlNum ++;
			else if(lvlNum < 14)
				lvlNum = lvlNum + 2;
			else
				lvlNum = 1;
		}

		// Start Mission hides the GUI and tells the LoadingScreen object which scene to load
		// through a LevelSelected message; DontRequireReceiver means no error is raised if that
		// object has no such method.
		if (GUI.Button (startMissionR, "Start Mission", startMission)) {
						isLoading = true;
			
												
				// Mission numbers map to scene names out of numeric order: mission 3 loads Scene 3
				// Eliminate but mission 4 loads Scene 2 Eliminate, and each number 1–15 sends
				// exactly one name.
				if(lvlNum == 1)	
					GameObject.Find("LoadingScreen").SendMessage("LevelSelected","Scene 2 Survive", SendMessageOptions.DontRequireReceiver);
				if(lvlNum == 2)
					GameObject.Find("LoadingScreen").SendMessage("LevelSelected","Scene 2 Defend", SendMessageOptions.DontRequireReceiver);
				if(lvlNum == 3)
					GameObject.Find("LoadingScreen").SendMessage("LevelSelected","Scene 3 Eliminate", SendMessageOptions.DontRequireReceiver);
				if(lvlNum == 4)
					GameObject.Find("LoadingScreen").SendMessage("LevelSelected","Scene 2 Eliminate", SendMessageOptions.DontRequireReceiver);
				if(lvlNum == 5)
						GameObject.Find("LoadingScreen").SendMessage("LevelSelected","Scene 3 Survive", SendMessageOptions.DontRequireReceiver);
				if(lvlNum == 6)
						GameObject.Find("LoadingScreen").SendMessage("LevelSelected","Scene 3 Defend", SendMessageOptions.DontRequireReceiver);
				if(lvlNum == 7)
						GameObject.Find("LoadingScreen").SendMessage("LevelSelected","Scene 4 Survive", SendMessageOptions.DontRequireReceiver);
				if(lvlNum == 8)
						GameObject.Find("LoadingScreen").SendMessage("LevelSelected","Scene 5 Survive", SendMessageOptions.DontRequireReceiver);
				if(lvlNum == 9)
						GameObject.Find("LoadingScreen").SendMessage("LevelSelected","Scene 4 Defend", SendMessageOptions.DontRequireReceiver);
				if(lvlNum == 10)
						GameObject.Find("LoadingScreen").SendMessage("LevelSelected","Scene 6 Eliminate", SendMessageOptions.DontRequireReceiver);
				if(lvlNum == 11)
						GameObject.Find("LoadingScreen").SendMessage("LevelSelected","Scene 6 Defend", SendMessageOptions.DontRequireReceiver);
				if(lvlNum == 12)
						GameObject.Find("LoadingScreen").SendMessage("LevelSelected","Scene 5 Defend", SendMessageOptions.DontRequireReceiver);
				if(lvlNum == 13)
						GameObject.Find("LoadingScreen").SendMessage("LevelSelected","Scene 4 Eliminate", SendMessageOptions.DontRequireReceiver);
				if(lvlNum == 14)
						GameObject.Find("LoadingScreen").SendMessage("LevelSelected","Scene 5 Eliminate", SendMessageOptions.DontRequireReceiver);
				if(lvlNum == 15)
						GameObject.Find("LoadingScreen").SendMessage("LevelSelected","Scene 6 Survive", SendMessageOptions.DontRequireReceiver);
				}
		// The badge uses one shared GUIStyle, so the Completed texture is loaded into it for
		// finished missions and its background is cleared otherwise; without the reset the texture
		// would stay on every mission shown after a completed one.
		if(levelarr[lvlNum].comStatus ==true){
			// Completed must be a Texture2D inside a Resources folder; it is loaded again on each
			// GUI event while the mission is shown.
			MissionStat.normal.background = (Texture2D)Resources.Load("Completed",typeof(Texture2D));
			GUI.Box(MissionStatR,string.Empty, MissionStat);
		}
		else {
			MissionStat.normal.background = null;
			GUI.Label(MissionStatR,"Unlocked", MissionStat);

		}
		}

	}

}
