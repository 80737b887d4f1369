/*
 * Shows a level-complete panel once the object carrying this component touches a trigger named
 * "finish". Start prepares an interstitial ad and registers this component for its callbacks. The
 * trigger then hides Kapa and Kapa2, raises btti, freezes time after one second and shows the ad.
 * OnGUI offers Exit or Next, and each of them unfreezes time.
 */
using System;
using System.Collections;

using UnityEngine;

[Serializable]
public class finish : MonoBehaviour, IFlyMobInterstitialListener
{
    public int zoneId = 854554;
    public FlyMobInterstitial flyMobInterstitial;
    /// <summary>
    /// Set only by the finish trigger and never cleared here; while it is true, OnGUI draws the
    /// panel on every GUI event.
    /// </summary>
    public bool btti;
    public GUIStyle s1;
    public GUIStyle s2;
    public GUIStyle s3;
    public AudioClip CrashSes;
    public Texture2D ExitTexture;
    public Texture2D NextTexture;
    public GameObject Kapa;
    public GameObject Kapa2;

    public virtual void Start()
    {
        Kapa.SetActive(true);
        Kapa2.SetActive(true);
        flyMobInterstitial = new FlyMobInterstitial(zoneId);
        flyMobInterstitial.AddListener(this);
        flyMobInterstitial.Load();
    }

    /// <summary>
    /// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the yield below pauses only this
    /// call. The match is on the exact GameObject name.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.name == "finish")
        {
            Kapa.SetActive(false);
            Kapa2.SetActive(false);
            btti = true;
            // The wait comes before time is frozen because WaitForSeconds counts scaled time and
            // would never end once timeScale is 0. The panel is already visible during this
            // second.
            yield return new WaitForSeconds(1);
            Time.timeScale = 0;
            flyMobInterstitial.Show();
        }
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        if (btti)
        {
            // Sizes use integer division on screen pixels. On a 1600x900 screen the group starts
            // at (650, 400), the box is 320x200, and each button is 100x100 at x 145 and 266.
            GUI.BeginGroup(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 50, Screen.width, Screen.height));
            GUI.Box(new Rect(Screen.width / 15, Screen.height / 600, Screen.width / 5, Screen.width / 8), "Finish", s1);
            if (GUI.Button(new Rect(Screen.width / 11, 30, Screen.width / 16, Screen.width / 16), ExitTexture, s2))
            {
                Application.LoadLevel("menus");
                // timeScale is global and survives a scene change, so it must be reset here or the
                // loaded scene would start frozen.
                Time.timeScale = 1;
            }
            if (GUI.Button(new Rect(Screen.width / 6, 30, Screen.width / 16, Screen.width / 16), NextTexture, s2))
            {
                Application.LoadLevel(Application.loadedLevel + 1);
                Time.timeScale = 1;
            }
            GUI.EndGroup();
        }
    }

    /// <summary>
    /// The ad callbacks only log; none of them resumes time or changes the panel.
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
