/*
 * Ends a run when a Bullet-tagged collider enters this object's trigger. It scores the run by
 * elapsed time, shows stars and saves progress in PlayerPrefs under keys ending in 6. RunTimer
 * starts in Start and adds 1 to sc and 100 to scor every sixth second, so scor stays 100 * sc.
 * WaitForMe later shows the winner panel and freezes time, and only after that can Update save the
 * crystal.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;


public class FinalPortal_6 : MonoBehaviour {
    /// <summary>
    /// Seconds per scoring step: each time _counter reaches this, RunTimer resets it and raises sc
    /// and scor.
    /// </summary>
    private int _n = 6;
    private int i = 1000;
    public float timeDestroy;
    public GameObject _explosion;
    public GameObject _panelWinner;
    public Text _score;
    public GameObject _sphere;
    public GameObject[] _star;
    public GameObject crystal;
    bool doTimer = true;
    int scor, _counter, _time;
    public static int _scoreSocNet;
    int t, sc;
    bool cryst;

    // Use this for initialization
    void Start() {
        _explosion.SetActive(false);
        StartCoroutine(RunTimer());
        scor = 0; t = 0;

        // A crystal already saved for this level stays hidden on reload.
        if (PlayerPrefs.GetInt("Crystal_6") == 1)
        {
            crystal.SetActive(false);
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Bullet"))
        {
            _explosion.SetActive(true);
            _sphere.SetActive(false);
            StartCoroutine(WaitForMe());

            Hit.timeS = 1;         
            // score = 3000 - scor. scor rises by 100 every 6 seconds, so a 13-second run has scor
            // 200 and scores 2800.
            int score = 2900 - (scor - 100);
            // scor reaches 3000 once sc is 30, after 180 seconds, and from then on the score is
            // held at 10.
            if (score <= 0)
            {
                score = 10;
            }
            // This writes FinalPortal's static, not this class's own _scoreSocNet, so that field
            // holds the last portal's score.
            FinalPortal._scoreSocNet = score;
            _score.text = score.ToString();
            // The best score is only raised, never lowered.
            if (PlayerPrefs.GetInt("Score_6") < score)
            {
                PlayerPrefs.SetInt("Score_6", score);
            }
            // sc counts finished 6-second steps: 0-3 (under 24 s) gives three stars, 4-7 two, 8 or
            // more one; a 30-second run has sc 5, two stars and score 2500.
            if (sc <= 3)
            {

                _star[0].SetActive(true); _star[1].SetActive(true); _star[2].SetActive(true);
                // Saved stars only go up.
                if (3 > PlayerPrefs.GetInt("Star6"))

                {
                    PlayerPrefs.SetInt("Star6", 3);
                }


                // Every star branch raises LevelSave to 7 and keeps a larger saved value.
                if (PlayerPrefs.GetInt("LevelSave") < 7)
                {
                    PlayerPrefs.SetInt("LevelSave", 7);
                }
            }
            if (sc >= 4 && sc <= 7)
            {
                _star[0].SetActive(true); _star[1].SetActive(true);
                if (2 > PlayerPrefs.GetInt("Star6"))

                {
                    PlayerPrefs.SetInt("Star6", 2);
                }

                if (PlayerPrefs.GetInt("LevelSave") < 7)
                {
                    PlayerPrefs.SetInt("LevelSave", 7);
                }
            }
            if (sc >= 8)
            {
                _star[0].SetActive(true);
                if (1 > PlayerPrefs.GetInt("Star6"))

                {
                    PlayerPrefs.SetInt("Star6", 1);
                }

                if (PlayerPrefs.GetInt("LevelSave") < 7)
                {
                    PlayerPrefs.SetInt("LevelSave", 7);
                }
            }
        }
    }
    IEnumerator WaitForMe()
    {
        // WaitForSeconds uses scaled time, so the explosion plays first; the freeze below also
        // halts RunTimer's waits, fixing sc and scor.
        yield return new WaitForSeconds(timeDestroy);
        _panelWinner.SetActive(true);
        Time.timeScale = 0;
        Button._soundBack = true;

        // Enables Update's crystal save only once the panel is up.
        cryst = true;
    }

    IEnumerator RunTimer()
    {
        while (doTimer)
        {
            yield return new WaitForSeconds(1);
            _counter++;
            _time++;
            if (_counter >= _n)
            {
                sc++;
                _counter = 0;
                scor = scor + 100;
            }
        }
    }
    void Update()
    {
        if (Crystal._crystalOff == 1 && cryst == true)
        {
            PlayerPrefs.SetInt("Crystal_6", 1);
            // Clearing the flag makes the save happen once per setting.
            Crystal._crystalOff = 0;
        }
    }
}
