/*
 * Loads a StartApp ad at start; Escape goes to StartApp's back handler, and the application quits
 * when it returns false.
 */
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {
	void Start(){
		StartApp.StartAppWrapper.loadAd();
	}

	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape)) {
			if(!StartApp.StartAppWrapper.onBackPressed(gameObject.name)) {
				exit();
			}
		}

	}
	private void exit() {

		Application.Quit();
	}

	void addsfunction() {
		StartApp.StartAppWrapper.showAd();
	}

}
