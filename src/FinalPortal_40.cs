/*
 * Ends and grades a level. A timer adds 100 to a penalty every 6 seconds. When a Bullet enters the
 * trigger, an achievement is reported and the penalty becomes a score and star rating under the
 * keys ending in 40, and LevelSave is raised to 41. WaitForMe opens the win panel after
 * timeDestroy seconds and freezes time. Update then saves any collected crystal for Start to hide
 * later.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.UI;

public class FinalPortal_40 : MonoBehaviour
{
    public float timeDestroy;
    public GameObject _explosion;
    public GameObject crystal;
    public GameObject _panelWinner;
    public Text _score;
    private int scor;
    public GameObject _sphere; 
    private int _counter;
    private int _time;
    public static int _scoreSocNet;
    public GameObject[] _star;
     private int t;
    /// <summary>
    /// Counts 6-second steps. 0-3 gives three stars, 4-7 two, and 8 or more one.
    /// </summary>
    private int sc;
    private bool cryst;
    private bool doTimer = true;
    /// <summary>
    /// Ticks per step, which set both the penalty rate and the star thresholds.
    /// </summary>
    private int _n = 6;
    private int i = 1000;

    void Start()
    {
        _explosion.SetActive(false);
        StartCoroutine(RunTimer());
        scor = 0;
        t = 0;
        if (PlayerPrefs.GetInt("Crystal_40") == 1)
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

            // This reports the achievement as fully complete (100 on Unity's 0-100 progress scale)
            // on every Bullet hit. The empty callback ignores whether the report succeeded.
            Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100, (bool success) => { });

            // This is 3000 - scor. A hit after 24 ticks has sc 4, scor 400, a score of 2600 and
            // two stars.
            int score = (2900 - (scor - 100));
            // The score reaches zero once scor reaches 3000, after 180 s. It is then shown as 10.
            if (score <= 0)
            {
                score = 10;
            }
            // This writes FinalPortal's static field, not this class's _scoreSocNet.
            FinalPortal._scoreSocNet = score;
            _score.text = score.ToString();
            // Only a higher score replaces the stored best.
            if (PlayerPrefs.GetInt("Score_40") < score)
            {
                PlayerPrefs.SetInt("Score_40", score);
            }

            if (sc <= 3)
            {
                _star[0].SetActive(true);
                _star[1].SetActive(true);
                _star[2].SetActive(true);

                // Star40 and LevelSave are raised only, so replays keep the best result.
                if (3 > PlayerPrefs.GetInt("Star40"))
                {
                    PlayerPrefs.SetInt("Star40", 3);
                }

                if (PlayerPrefs.GetInt("LevelSave") < 41)
                {
                    PlayerPrefs.SetInt("LevelSave", 41);
                }
            }

            if (sc >= 4 && sc <= 7)
            {
                _star[0].SetActive(true);
                _star[1].SetActive(true);

                if (2 > PlayerPrefs.GetInt("Star40"))
                {
                    PlayerPrefs.SetInt("Star40", 2);
                }

                if (PlayerPrefs.GetInt("LevelSave") < 41)
                {
                    PlayerPrefs.SetInt("LevelSave", 41);
                }
            }

            if (sc >= 8)
            {
                _star[0].SetActive(true);
                if (1 > PlayerPrefs.GetInt("Star40"))
                {
                    PlayerPrefs.SetInt("Star40", 1);
                }

                if (PlayerPrefs.GetInt("LevelSave") < 41)
                {
                    PlayerPrefs.SetInt("LevelSave", 41);
                }
            }
        }
    }

    private IEnumerator WaitForMe()
    {
        yield return new WaitForSeconds(timeDestroy);
        _panelWinner.SetActive(true);
        // RunTimer stops too, because its WaitForSeconds uses scaled time.
        Time.timeScale = 0;
        Button._soundBack = true;
        // Update saves the crystal only once this is set.
        cryst = true;
    }

    private IEnumerator RunTimer()
    {
        while (doTimer)
        {
            yield return new WaitForSeconds(1f);
            _counter += 1;
            _time += 1;

            if (_counter >= _n)
            {
                sc += 1;
                _counter = 0;
                scor = scor + 100;
            }
        }
    }

    void Update()
    {
        if (Crystal._crystalOff == 1 && cryst)
        {
            PlayerPrefs.SetInt("Crystal_40", 1);
            // Resetting the shared flag stops the save from repeating.
            Crystal._crystalOff = 0;
        }
    }
}
