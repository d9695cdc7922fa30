/*
 * Ends level 9 when a bullet enters this trigger, converting elapsed time into a score and a star
 * count that are kept in PlayerPrefs. RunTimer, started in Start, ticks once per timer second and
 * every sixth tick adds 100 to scor and one to sc. OnTriggerEnter turns those into the score and
 * stars, then WaitForMe shows the win panel after timeDestroy seconds, stops time and sets cryst.
 * Update waits for cryst before saving Crystal_9, which Start checks to hide an already collected
 * crystal.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class FinalPortal_9 : MonoBehaviour
{
    public float timeDestroy;
    public GameObject _explosion;
    public GameObject _panelWinner;
    public Text _score;
    public GameObject _sphere;
    public GameObject[] _star;
    /// <summary>
    /// Grows by 100 each time a step of _n seconds completes; it is the penalty taken from the
    /// score.
    /// </summary>
    int scor;
    private int _counter;
    private int _time;
    bool doTimer = true;
    /// <summary>
    /// Step length in seconds: three stars need a hit before 24 seconds, two before 48.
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

        // A key that was never saved reads as 0, which leaves the crystal shown.
        if (PlayerPrefs.GetInt("Crystal_9") == 1)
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
            // Simplifies to 3000 - scor; after five steps (30 seconds) scor is 500 and the score
            // is 2500.
            int score = (2900 - (scor - 100));

            // A result of zero or below is replaced by 10.
            if (score <= 0)
            {
                score = 10;
            }

            // Sets the static on FinalPortal rather than this class's field.
            FinalPortal._scoreSocNet = score;
            _score.text = score.ToString();

            // Only a higher score replaces the stored one.
            if (PlayerPrefs.GetInt("Score_9") < score)
            {
                PlayerPrefs.SetInt("Score_9", score);
            }

            // Because the three conditions partition every value of sc, one branch always runs;
            // the stored star count is only raised, and LevelSave is raised to at least 10.
            if (sc <= 3)
            {
                _star[0].SetActive(true);
                _star[1].SetActive(true);
                _star[2].SetActive(true);

                if (3 > PlayerPrefs.GetInt("Star9"))
                {
                    PlayerPrefs.SetInt("Star9", 3);
                }

                if (PlayerPrefs.GetInt("LevelSave") < 10)
                {
                    PlayerPrefs.SetInt("LevelSave", 10);
                }
            }

            if (sc >= 4 && sc <= 7)
            {
                _star[0].SetActive(true);
                _star[1].SetActive(true);

                if (2 > PlayerPrefs.GetInt("Star9"))
                {
                    PlayerPrefs.SetInt("Star9", 2);
                }

                if (PlayerPrefs.GetInt("LevelSave") < 10)
                {
                    PlayerPrefs.SetInt("LevelSave", 10);
                }
            }

            if (sc >= 8)
            {
                _star[0].SetActive(true);

                if (1 > PlayerPrefs.GetInt("Star9"))
                {
                    PlayerPrefs.SetInt("Star9", 1);
                }

                if (PlayerPrefs.GetInt("LevelSave") < 10)
                {
                    PlayerPrefs.SetInt("LevelSave", 10);
                }
            }
        }
    }

    IEnumerator WaitForMe()
    {
        yield return new WaitForSeconds(timeDestroy);
        _panelWinner.SetActive(true);
        // Freezing time halts RunTimer too, since its waits use scaled time.
        Time.timeScale = 0f;
        Button._soundBack = true;
        // Gate for Update: the crystal can be saved only once the win sequence has finished.
        cryst = true;
    }

    IEnumerator RunTimer()
    {
        while (doTimer)
        {
            yield return new WaitForSeconds(1f);
            _counter += 1;
            _time += 1;

            // Example: after 42 seconds the seventh step completes, so sc is 7 and a hit then
            // still earns two stars.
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
        // Resetting the static after the write keeps a single signal from saving repeatedly.
        if (Crystal._crystalOff == 1 && cryst == true)
        {
            PlayerPrefs.SetInt("Crystal_9", 1);
            Crystal._crystalOff = 0;
        }
    }
}
