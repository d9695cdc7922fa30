/*
 * Ends level 8 when a bullet enters this trigger, turning elapsed time into a score and a star
 * rating and saving both in PlayerPrefs. Start launches RunTimer, which adds 100 to scor and one
 * to sc every six timer seconds, and OnTriggerEnter reads both to set the score and choose how
 * many stars to show. WaitForMe then opens the win panel after timeDestroy seconds, freezes time
 * and sets cryst, which lets Update store the crystal flag under Crystal_8 so Start hides the
 * crystal on later loads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class FinalPortal_8 : MonoBehaviour
{
    public float timeDestroy;
    public GameObject _explosion;
    public GameObject _panelWinner;
    public Text _score;
    public GameObject _sphere;
    public GameObject[] _star;
    /// <summary>
    /// Penalty in points, grown by 100 per completed step and subtracted from the base score on a
    /// hit.
    /// </summary>
    int scor;
    private int _counter;
    private int _time;
    bool doTimer = true;
    /// <summary>
    /// Timer seconds per step; with 6, sc reaches 4 at 24 seconds and 8 at 48 seconds, which are
    /// the star boundaries.
    /// </summary>
    int _n = 6;
    private int i = 1000;
    public GameObject crystal;
    public static int _scoreSocNet;
    private int t;
    private int sc;
    bool cryst;

    void Start()
    {
        _explosion.SetActive(false);
        StartCoroutine(RunTimer());
        scor = 0;
        t = 0;

        // GetInt gives 0 for a missing key, so the crystal stays visible until Update has stored
        // 1.
        if (PlayerPrefs.GetInt("Crystal_8") == 1)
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
            // Equals 3000 - scor: after two steps (12 seconds) scor is 200 and the score is 2800.
            int score = (2900 - (scor - 100));

            // A result of zero or below, reached after 30 steps, drops to a floor of 10.
            if (score <= 0)
            {
                score = 10;
            }

            // Written to the static on FinalPortal, not to this class's own _scoreSocNet.
            FinalPortal._scoreSocNet = score;
            _score.text = score.ToString();

            // Keeps only the best score; a slower run never lowers the saved value.
            if (PlayerPrefs.GetInt("Score_8") < score)
            {
                PlayerPrefs.SetInt("Score_8", score);
            }

            // The ranges of sc cover every integer without overlap, so exactly one branch runs;
            // each one raises Star8 only upward and lifts LevelSave to at least 9.
            if (sc <= 3)
            {
                _star[0].SetActive(true);
                _star[1].SetActive(true);
                _star[2].SetActive(true);

                if (3 > PlayerPrefs.GetInt("Star8"))
                {
                    PlayerPrefs.SetInt("Star8", 3);
                }

                if (PlayerPrefs.GetInt("LevelSave") < 9)
                {
                    PlayerPrefs.SetInt("LevelSave", 9);
                }
            }

            if (sc >= 4 && sc <= 7)
            {
                _star[0].SetActive(true);
                _star[1].SetActive(true);

                if (2 > PlayerPrefs.GetInt("Star8"))
                {
                    PlayerPrefs.SetInt("Star8", 2);
                }

                if (PlayerPrefs.GetInt("LevelSave") < 9)
                {
                    PlayerPrefs.SetInt("LevelSave", 9);
                }
            }

            if (sc >= 8)
            {
                _star[0].SetActive(true);

                if (1 > PlayerPrefs.GetInt("Star8"))
                {
                    PlayerPrefs.SetInt("Star8", 1);
                }

                if (PlayerPrefs.GetInt("LevelSave") < 9)
                {
                    PlayerPrefs.SetInt("LevelSave", 9);
                }
            }
        }
    }

    IEnumerator WaitForMe()
    {
        yield return new WaitForSeconds(timeDestroy);
        _panelWinner.SetActive(true);
        // A timeScale of 0 also stalls RunTimer, because WaitForSeconds counts scaled time.
        Time.timeScale = 0f;
        Button._soundBack = true;
        cryst = true;
    }

    IEnumerator RunTimer()
    {
        while (doTimer)
        {
            yield return new WaitForSeconds(1f);
            _counter += 1;
            _time += 1;

            // At 18 seconds _counter reaches 6 for the third time, so sc becomes 3 and scor 300,
            // still in the three-star range.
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
        // The crystal is saved only after the win panel has opened; clearing the static afterwards
        // makes the write happen once per signal.
        if (Crystal._crystalOff == 1 && cryst == true)
        {
            PlayerPrefs.SetInt("Crystal_8", 1);
            Crystal._crystalOff = 0;
        }
    }
}
