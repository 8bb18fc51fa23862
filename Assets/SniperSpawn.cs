/*
 * Spawns spawnObject at this transform with a sound, at most Amount times, each only after
 * togSpawn is armed: the 10-second timer counts down only while armed, and each spawn disarms it.
 * UpdateKilled counts kills and re-arms spawning on kills 1, 2 and 3 in the four listed Defend
 * scenes, or on kills 2, 4 and 6 elsewhere.
 */
using UnityEngine;

public class SniperSpawn : MonoBehaviour {
	public GameObject spawnObject;
	public int Killed = 0;
	private AudioSource audio;
	public AudioClip aud;

	public float timer = 10.00f;	
	public bool togSpawn = true;
	public int Amount = 3;

	void Start(){
		if(GetComponent<AudioSource>( )== null)
			gameObject.AddComponent(typeof(AudioSource));

		audio = GetComponent<AudioSource>();
		Killed = 0;
	}

	void Update(){
		
		if(togSpawn == true){
			if(Amount > 0){
				timer = timer - Time.deltaTime;
				if(timer <= 0){
					audio.PlayOneShot(aud); 
					Instantiate(spawnObject, transform.position, transform.rotation);	
					timer = 10.00f;
					togSpawn = false;
					Amount -= 1;
				}
				
			}}
			
	}
	
	void UpdateKilled(){
		Killed += 1;
		if(Application.loadedLevelName.Equals("Scene 2 Defend") || 
		   Application.loadedLevelName.Equals("Scene 3 Defend") ||
		   Application.loadedLevelName.Equals("Scene 4 Defend") ||
		   Application.loadedLevelName.Equals("Scene 5 Defend")){
			if (Killed == 1 || Killed == 2 || Killed == 3 ){
				SpawnSniper();
			}
		}else{
			if (Killed == 2 || Killed == 4 || Killed == 6 )
			{
				SpawnSniper();
			}
			
		}

	}
	
	void SpawnSniper(){
		togSpawn = true;
	}
}
