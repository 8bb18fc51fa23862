/*
 * Draws a pause overlay laid out for a 1280x800 screen and stretched to the real screen size, and
 * flips the shared static pause flag and the time scale when P is pressed. While paused, OnGUI
 * shows an interstitial ad at most once per scene load if one is ready, then draws menu, restart
 * and quit buttons. Start clears the flag and the time scale because the static flag outlives
 * scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class PauseLevel : MonoBehaviour
{
    public PauseLevel()
    {
        native_width = 1280f;
        native_height = 800f;
    }
    public virtual void Start()
    {
        PauseLevel.isPaused = false;
        Time.timeScale = 1f;
        this.adToggle = true;
    }
    public virtual void OnGUI()
    {
        // Example: a 2560x1600 screen gives rx = ry = 2, so a button Rect at (100, 50) is drawn at
        // (200, 100).
        float rx = Screen.width / this.native_width;
        float ry = Screen.height / this.native_height;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1f));
        GUI.depth = -1000;
        if (PauseLevel.isPaused)
        {
            // adToggle is cleared after the first show, so the ad appears once until Start resets
            // it on the next load.
            if (this.adToggle && HZInterstitialAd.isAvailable(""))
            {
                HZInterstitialAd.show("");
                this.adToggle = false;
            }
            // Reapplied every GUI pass, so the game stays frozen while the flag is set.
            Time.timeScale = 0f;
            GUI.Box(this.backR, "", this.backS);
            if (GUI.Button(this.MainMenuR, "", this.MainMenuS))
            {
                this.addObject.SendMessage("addsfunction");
                Application.LoadLevel("Main_menu");
            }
            if (GUI.Button(this.RestartR, "", this.RestartS))
            {
                // Reloading the scene runs Start again, which unpauses and restores the time
                // scale.
                Application.LoadLevel(Application.loadedLevel);
            }
            // The && short-circuits, so on Level_05 the quit button is never drawn or checked.
            if (!Application.loadedLevelName.Equals("Level_05")&&GUI.Button(this.QuitR, "", this.QuitS))
            {
                Application.Quit();
            }
        }
    }
    public virtual void Update()
    {
        if (CFInput.GetKeyDown(KeyCode.P))
        {
            this.Pause();
        }
    }
    /// <summary>
    /// Pressing P a second time undoes the first press, restoring normal time.
    /// </summary>
    public virtual void Pause()
    {
        if(PauseLevel.isPaused)
        {
            Time.timeScale = 1f;
            PauseLevel.isPaused = false;
        }
        else
        {
            Time.timeScale = 0f;
            PauseLevel.isPaused = true;
        }
    }

    private float native_width;
    private float native_height;
    public GUIStyle backS;
    public Rect backR;
    public GUIStyle MainMenuS;
    public Rect MainMenuR;
    public GUIStyle RestartS;
    public Rect RestartR;
    public GUIStyle QuitS;
    public Rect QuitR;
    public GameObject addObject;
    [NonSerialized]
    public static bool isPaused;
    public bool adToggle;
}
