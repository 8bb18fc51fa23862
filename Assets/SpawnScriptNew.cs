/*
 * Spawns copies of a prefab at this object's position in timed runs. When ToggleGroupSpawn arms
 * the group timer, it counts down and then starts a single-spawn run. That run sets AmountSingle
 * to AmountS and spaces spawns TimerS seconds apart. Start picks AmountS, AmountG, TimerS and
 * TimerG from the loaded scene's name. UpdateKilled counts kills and arms the next group. A sound
 * plays at start and at each arming unless the Sound preference is 1.
 */
using UnityEngine;

public class SpawnScriptNew : MonoBehaviour {
	
	//Spawn objects
	public GameObject objectToSpawn;
	//Spawn rate
	public float SpawnSingle=2;
	public int AmountSingle=2;
	public float SpawnGroup=6;
	public int AmountGroup=3;
	public bool TogSingle;
	public bool TogGroup;
	public AudioClip aud;
	public bool Defend;
	
	//Countdown
	private int AmountS;
	private int AmountG;
	private float TimerS;
	private float TimerG;
	private AudioSource audio;
	
	public int countKilled;
	
	void Start () {
		// An AudioSource is added if missing so the lookup below finds one for PlayOneShot.
		if(GetComponent<AudioSource>()==null){
		gameObject.AddComponent(typeof(AudioSource));
		}
		audio=GetComponent<AudioSource>();
		if(PlayerPrefs.GetInt("Sound")!=1){audio.PlayOneShot(aud);}
		// In a scene not named below, AmountS, AmountG, TimerS and TimerG keep their default of 0.
		if(Application.loadedLevelName.Equals("Scene 2 Survive")||Application.loadedLevelName.Equals("Scene 2 Eliminate"))
			{AmountS=2;
			AmountG=0;
			TimerS=2;
			TimerG=6;
			}
		if(Application.loadedLevelName.Equals("Scene 3 Survive")||Application.loadedLevelName.Equals("Scene 3 Eliminate"))
			{AmountS=3;
			AmountG=1;
			TimerS=2;
			TimerG=6;
			}
		if(Application.loadedLevelName.Equals("Scene 4 Survive")||Application.loadedLevelName.Equals("Scene 4 Eliminate"))
			{AmountS=5;
			AmountG=1;
			TimerS=2.5f;
			TimerG=6.5f;
			}
		if(Application.loadedLevelName.Equals("Scene 5 Survive")||Application.loadedLevelName.Equals("Scene 5 Eliminate"))
			{AmountS=5;
			AmountG=2;
			TimerS=3;
			TimerG=7;
			}
		if(Application.loadedLevelName.Equals("Scene 6 Survive")||Application.loadedLevelName.Equals("Scene 6 Eliminate"))
			{AmountS=4;
			AmountG=3;
			TimerS=3;
			TimerG=8;
			}
		
		
		countKilled=0;
	}
		
	
	//Loop
	void Update () {
		if(TogSingle==true){
			// Exactly AmountSingle objects spawn, because the check below stops spawning at 0. The
			// inspector SpawnSingle is only the first delay; later gaps use TimerS.
			if(AmountSingle>=0){
			//Subtract Time
			SpawnSingle=SpawnSingle-Time.deltaTime;
			
			//Once time hits 0
			if(SpawnSingle<=0){
				//Spawn object
				Instantiate (objectToSpawn, transform.position, transform.rotation);
				//Once reset the timer
				SpawnSingle=TimerS;
				AmountSingle = AmountSingle - 1;
				}
			}			  
		}
			
		
		// Clearing TogSingle here ends a run once its count is used up.
		if(AmountSingle<=0)
			{
			TogSingle=false;
			}
		// For example, in Scene 3, when SpawnGroup reaches 0 a run of 3 spawns starts and
		// SpawnGroup reloads with 6 seconds for the next arming.
		if(TogGroup==true&&AmountGroup>=0) {
			
			SpawnGroup=SpawnGroup-Time.deltaTime;
			if(SpawnGroup<=0){
			TogSingle=true;
			AmountSingle=AmountS;
			AmountGroup = AmountGroup - 1;
			SpawnGroup=TimerG;
			TogGroup=false;
			}
		}
		
		if(AmountGroup<=0){TogGroup=false;}
	}
	
	
	// UPDATE KILLED
	void UpdateKilled(){
		countKilled = countKilled + 1;
		// With AmountS at 2, as in Scene 2, the fourth kill arms a group. When Defend is true,
		// every kill does.
		if(countKilled==AmountS*2 || Defend == true){
			countKilled = 0;
			ToggleGroupSpawn();
		}
	}
	
	//Group spawning
	void ToggleGroupSpawn(){
		if(PlayerPrefs.GetInt("Sound")!=1){audio.PlayOneShot(aud);}
		TogGroup=true;
	}
	
	//Single spawning
	void ToggleSingleSpawn(){
		TogSingle=true;
	}
	
}
