/*
 * Times and scores one level's end portal: a one-second coroutine adds a step every six seconds,
 * and a Bullet entering the trigger converts the steps into a score and a star tier, also kept in
 * starVideo. The best score, best stars and level reached are written to PlayerPrefs only when
 * higher. After timeDestroy seconds the winner panel opens and time halts, and then Update may
 * save the crystal.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class FinalPortal_28 : MonoBehaviour {

	public float timeDestroy;
	public GameObject _explosion;
	public GameObject _panelWinner;
	public Text _score;
	public GameObject _sphere;
	public GameObject[] _star;
	private int scor;
	
	private bool doTimer = true;
	private int _n = 6;
	private int _counter;
	private int _time;
	private int i = 1000;
	public static int _scoreSocNet;
	public  GameObject crystal;
	private int t;
	private int sc;
	private bool cryst;
	private int starVideo;
	public int _levelSharedVideo;
	
	// Use this for initialization
	void Start () {
		_explosion.SetActive (false);
		StartCoroutine (RunTimer ());
		scor = 0;
		t = 0;
		// A crystal saved for this level on an earlier run starts hidden.
		if (PlayerPrefs.GetInt ("Crystal_28")==1) {
			crystal.SetActive(false);
		}
	}

	void OnTriggerEnter(Collider col){


		if(col.CompareTag("Bullet"))
		{
			

			_explosion.SetActive(true);
			_sphere.SetActive(false);
			StartCoroutine( WaitForMe());
			Hit.timeS = 1;

			// The score works out to 3000 - scor, so a hit at 18 s (3 steps, scor 300) gives 2700.
			int score = 2900 - (scor - 100);
			// This only happens once scor reaches 3000, at 30 six-second steps (180 s). The result
			// is then floored at 10.
			if(score <= 0)
			{
				score= 10;
			}
			FinalPortal._scoreSocNet =score; 
			_score.text = score.ToString();
			
				if(PlayerPrefs.GetInt("Score_28") < score)
			{

				PlayerPrefs.SetInt ("Score_28", score);
			}
			// sc grows once per six seconds: 0–3 is under 24 s for three stars, 4–7 is 24–47 s for
			// two, and 8 or more gives one.
			if (sc <= 3)
			{
				// starVideo holds the tier awarded here: 3, or 2 and 1 in the branches below.
				starVideo = 3;
				_star[0].SetActive (true);
				_star[1].SetActive (true);
				_star[2].SetActive (true);
				if (3 > PlayerPrefs.GetInt("Star28"))
				{
					PlayerPrefs.SetInt("Star28", 3);
					}

				if (PlayerPrefs.GetInt("LevelSave") < 29)
				{
					PlayerPrefs.SetInt( "LevelSave", 29);
				}


			}
			
			if (sc >= 4 && sc <= 7 )
			{
				starVideo = 2;
				_star[0].SetActive (true);
				_star[1].SetActive (true);
				if (2 > PlayerPrefs.GetInt("Star28"))
				{
					PlayerPrefs.SetInt("Star28", 2);
				}
				if (PlayerPrefs.GetInt("LevelSave") < 29)
				{
					PlayerPrefs.SetInt( "LevelSave", 29);
				}


			}
			if (sc >= 8)
			{
				starVideo = 1;
				_star[0].SetActive (true);
				if (1 > PlayerPrefs.GetInt("Star28"))
				{
					PlayerPrefs.SetInt("Star28", 1);
				}
				if (PlayerPrefs.GetInt("LevelSave") < 29)
				{
					PlayerPrefs.SetInt( "LevelSave", 29);
				}


			}




		}
		
	}
	IEnumerator WaitForMe() 
	{
		yield return new WaitForSeconds(timeDestroy);
		_panelWinner.SetActive (true);
		// Stopping timeScale also stops RunTimer's scaled waits, which freezes the step count.
		Time.timeScale = 0;
		Button._soundBack = true;
		cryst = true;
		
	}
	
	IEnumerator RunTimer() 
	{
		while (doTimer)
		{
			yield return new WaitForSeconds(1);
			_counter++; 
			_time++;
			if( _counter >= _n )
			{
				sc += 1;
				_counter = 0; 
				scor+= 100;
			}
				
		}
	}
	void Update(){
		// This runs only after the panel has opened; clearing _crystalOff keeps it to one save per
		// raised flag.
		if (Crystal._crystalOff == 1 && cryst) {
			PlayerPrefs.SetInt ("Crystal_28",1);
			Crystal._crystalOff =0;
				}
	}
}
