/*
 * Ends level 14 when a Bullet-tagged collider enters the trigger. RunTimer counts elapsed seconds
 * in 6-second steps, and the hit turns that count into a score and a star rating, saves both to
 * PlayerPrefs and unlocks level 15. WaitForMe then shows the winner panel and freezes time, after
 * which Update may save the crystal.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FinalPortal_14 : MonoBehaviour {
    	
	public float timeDestroy;
	public GameObject _explosion;
	public GameObject _panelWinner;
	public Text _score;
    public GameObject _sphere;
    public GameObject[] _star;

	int scor;
	int _counter;
	int _time;
	bool doTimer = true;
	public static int _scoreSocNet;
	int t;
	int sc;
    public GameObject crystal;
    bool cryst;

    int _n = 6;
    int i = 1000;
    
    void Start ()
	{
		_explosion.SetActive (false);
        StartCoroutine(RunTimer());
        scor = 0;
        t = 0;

        if (PlayerPrefs.GetInt("Crystal_14") == 1) {
            crystal.SetActive(false);
        }
    } 
    
    void OnTriggerEnter (Collider col)
	{
		if (col.CompareTag ("Bullet")) {
			_explosion.SetActive (true);
            _sphere.SetActive(false);
            StartCoroutine (WaitForMe());
			// Hit.Update opens the lose panel only while Hit.timeS is 0, so this keeps a loss from
			// showing after the win.
			Hit.timeS = 1;

			// Equals 3000 minus scor: after 30 seconds RunTimer has made scor 500, giving 2500.
			var score = (2900 - (scor - 100));

			// From 3 minutes on the score would be 0 or below, so it is floored at 10.
			if (score <= 0) {
				score = 10;
			}

			FinalPortal._scoreSocNet = score;
			_score.text = score.ToString ();
			if (PlayerPrefs.GetInt ("Score_14") < score) {
				PlayerPrefs.SetInt ("Score_14", score);
			}

            // sc is the step count: 0 to 3 (under 24 seconds) earns three stars, 4 to 7 earns two,
            // and 8 or more earns one. These writes only ever raise the stored stars and
            // LevelSave.
            if (sc <= 3) {
                _star[0].SetActive(true);
                _star[1].SetActive(true);
                _star[2].SetActive(true);
                if (3 > PlayerPrefs.GetInt("Star14")) {
                    PlayerPrefs.SetInt("Star14", 3);
                }

                if (PlayerPrefs.GetInt("LevelSave") < 15) {
                    PlayerPrefs.SetInt("LevelSave", 15);
                }
            }
            if (sc >= 4 && sc <= 7) {
                _star[0].SetActive(true);
                _star[1].SetActive(true);
                if (2 > PlayerPrefs.GetInt("Star14")) {
                    PlayerPrefs.SetInt("Star14", 2);
                }

                if (PlayerPrefs.GetInt("LevelSave") < 15) {
                    PlayerPrefs.SetInt("LevelSave", 15);
                }
            }
            if (sc >= 8) {
                _star[0].SetActive(true);
                if (1 > PlayerPrefs.GetInt("Star14")) {
                    PlayerPrefs.SetInt("Star14", 1);
                }

                if (PlayerPrefs.GetInt("LevelSave") < 15) {
                    PlayerPrefs.SetInt("LevelSave", 15);
                }
            }
        }
	}

	IEnumerator WaitForMe ()
	{
		// WaitForSeconds runs on scaled time, so the Time.timeScale of 0 set below also halts
		// RunTimer.
		yield return new WaitForSeconds (timeDestroy);
		_panelWinner.SetActive (true);
        Time.timeScale = 0;
		Button._soundBack = true;
        cryst = true;
    }

	IEnumerator RunTimer ()
	{	
		while(doTimer){
			
			yield return new WaitForSeconds (1);
			_counter ++;
			_time ++;
			
			if(_counter >= _n){
				sc++;
				_counter = 0;
				scor = scor + 100;
			}
		}
	}

    void Update()
    {
        // Reset after saving so the write happens once per collection.
        if (Crystal._crystalOff == 1 && cryst) {
            PlayerPrefs.SetInt("Crystal_14", 1);
            Crystal._crystalOff = 0;
        }
    }
}
