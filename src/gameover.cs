/*
 * Shows a game-over panel when this object enters a trigger named "gameover". Start loads an
 * interstitial ad with this component as its listener. The trigger hides Kapa and Kapa2, sets
 * GaMeover, freezes time at once and shows the ad. OnGUI then offers Restart, which reloads the
 * current build index, or Exit to the "menus" scene, and each of them sets timeScale back to 1.
 */
using System;

using UnityEngine;

[Serializable]
public class gameover : MonoBehaviour, IFlyMobInterstitialListener
{
    public int zoneId = 854554;
    public FlyMobInterstitial flyMobInterstitial;
    public bool GaMeover;
    public GUIStyle s1;
    public GUIStyle s2;
    public Texture2D RestartTexture;
    public Texture2D ExitTexture;
    public GameObject Kapa;
    public GameObject Kapa2;

    /// <summary>
    /// Unlike the finish component, this Start does not activate Kapa or Kapa2.
    /// </summary>
    public virtual void Start()
    {
        flyMobInterstitial = new FlyMobInterstitial(zoneId);
        flyMobInterstitial.AddListener(this);
        flyMobInterstitial.Load();
    }

    public virtual void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.name == "gameover")
        {
            Kapa.SetActive(false);
            Kapa2.SetActive(false);
            GaMeover = true;
            // Time stops in the same frame as the hit, with no delay. OnGUI still runs because GUI
            // events do not depend on timeScale.
            Time.timeScale = 0;
            flyMobInterstitial.Show();
        }
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        if (GaMeover)
        {
            // The layout matches the finish panel. On a 1600x900 screen, Restart sits at x 266 and
            // Exit at x 145, and both are 100 pixels square.
            GUI.BeginGroup(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 50, Screen.width, Screen.height));
            GUI.Box(new Rect(Screen.width / 15, Screen.height / 600, Screen.width / 5, Screen.width / 8), "Game Over", s1);
            if (GUI.Button(new Rect(Screen.width / 6, 30, Screen.width / 16, Screen.width / 16), RestartTexture, s2))
            {
                Application.LoadLevel(Application.loadedLevel);
                // Resetting is required because reloading the scene keeps the global timeScale at
                // 0.
                Time.timeScale = 1;
            }
            if (GUI.Button(new Rect(Screen.width / 11, 30, Screen.width / 16, Screen.width / 16), ExitTexture, s2))
            {
                Application.LoadLevel("menus");
                Time.timeScale = 1;
            }
            GUI.EndGroup();
        }
    }

    /// <summary>
    /// The ad callbacks only write to the log.
    /// </summary>
    public virtual void FlyMobInterstitialLoaded()
    {
        Debug.Log("FlyMobInterstitialLoaded");
    }

    public virtual void FlyMobInterstitialFailed()
    {
        Debug.Log("FlyMobInterstitialFailed");
    }

    public virtual void FlyMobInterstitialShown()
    {
        Debug.Log("FlyMobInterstitialShown");
    }

    public virtual void FlyMobInterstitialClicked()
    {
        Debug.Log("FlyMobInterstitialClicked");
    }

    public virtual void FlyMobInterstitialClosed()
    {
        Debug.Log("FlyMobInterstitialClosed");
    }

    public virtual void FlyMobInterstitialExpired()
    {
        Debug.Log("FlyMobInterstitialExpired");
    }
}
