/*
 * Shows a loading screen while a level loads in the background. LevelSelected only records the
 * level name and raises a flag. The next Update starts the coroutine and clears the flag, so each
 * call starts one load. The coroutine reveals the four hidden objects, then updates a percentage
 * text and a bar's x scale every frame until loading is done.
 */
using UnityEngine;
using System.Collections;

public class LoadingScript : MonoBehaviour {
	
	private string LevelToLoad;

	public GameObject back;
	public GameObject text;
	public GameObject progEmp;
	public GameObject progDone;

	private int loadProgress;

	private bool cor;
	
	void Start(){

		back.SetActive(false);
		text.SetActive(false);
		progEmp.SetActive(false);
		progDone.SetActive(false);
	}
	
	public void LevelSelected(string lev){
		Debug.Log("hello");
		LevelToLoad = lev;
		cor = true;
		
	}
	
	void Update(){
		if (cor == true){
			StartCoroutine(DisplayLoadingScreen(LevelToLoad));
			cor = false;
		}
	}
	
	IEnumerator DisplayLoadingScreen (string Level){



			back.SetActive(true);
			text.SetActive(true);
			progEmp.SetActive(true);
			progDone.SetActive(true);
			
			
			progDone.transform.localScale = new Vector3 (loadProgress, progDone.transform.localScale.y, progDone.transform.localScale.z);
			text.guiText.text = ("Loading Progress " + loadProgress + "%");
			
			AsyncOperation async = Application.LoadLevelAsync(Level);
			
			while (!async.isDone)
			{
				// For example, progress 0.45 shows "Loading Progress 45%" and sets the bar's x
				// scale to 0.45.
				loadProgress = (int)(async.progress * 100);
				text.guiText.text = ("Loading Progress " + loadProgress + "%");
				progDone.transform.localScale = new Vector3 (async.progress, progDone.transform.localScale.y, progDone.transform.localScale.z);
				yield return null;
			}
	}
}
