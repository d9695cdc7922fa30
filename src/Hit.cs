/*
 * Runs the player's shots in a level with one bullet and up to three pairs of portals. Buttons
 * pick a mode through the static flags notBullet, _oneP, _twoP and _threeP. Fire then either
 * launches the bullet or places the next portal of the active pair at this object's position, and
 * each finished pair, counted in _shot, opens the next pair's panel in Update. Update also swaps
 * the pointer icons and refreshes the count texts. Once the bullet is spent, it runs the countdown
 * that opens the lose panel unless timeS was set first.
 */
using UnityEngine;
using UnityEngine.UI;


public class Hit : MonoBehaviour {

	public bool _onePortal;
	public bool _twoPortal;
    public bool _threePortal;
	public GameObject[] bullet;  
	public GameObject panelLose;
	public GameObject[] _miniPortals;
	public GameObject[] panelPortal;
	public GameObject[] _portals;
	public GameObject[] _pointner;
	public GameObject[] closePanelPortal;
	public Text[] _numberFast;
	public AudioSource _firePortal;
	public AudioSource _bulletSound;


	int i;
	int last;
	int number;
	int x;
	int guiBullet;

	int one;
	int two;
	int numOne;
	int numTwo;
	int guiOnePortal;
	int guiTwoPortal;

    int three;
    int four;
    int numThree;
    int numFour;
    int guiThreePortal;
    int guiFourPortal;

	public static int lastB;
	/// <summary>
	/// Seconds left after the bullet is spent before the lose check passes; Start copies
	/// LostLevelTime into it.
	/// </summary>
	float timer = 6;
	public static int scoreBullet;    

	public static bool _oneP;
	public static bool _twoP;
    public static bool _threeP;

	int exits;
	int ents;
    int thr;
    int fou;
	int o;
	int p;
	int l;
	int p1;
	public static bool notBullet = true;
	/// <summary>
	/// 0 while the level is undecided; a FinalPortal hit or the lose panel sets it to 1, and Update
	/// opens the lose panel only while it is 0.
	/// </summary>
	public static int timeS;
	public static bool _fire;
	/// <summary>
	/// Completed portal pairs in order: pair two is placed only once this is 1, pair three only
	/// once it is 2.
	/// </summary>
	int _shot;

	public int LostLevelTime = 6;
	public static bool offPanelLose;

	void Start ()
	{
		timer = LostLevelTime;
		number = 1;
		// Each count text tracker starts one above its value so Update's mismatch check writes the
		// text on the first frame: number 1 against guiBullet 2 shows "1", then guiBullet drops to
		// 1.
		guiBullet = number;
		guiBullet ++;
		numOne = 2;
		numTwo = 2;
        numThree = 2;
        numFour = 2;
		notBullet = true;
		
		guiOnePortal = numOne;
		guiTwoPortal = numTwo;
		guiOnePortal ++;
		guiTwoPortal ++;
        guiThreePortal = numThree;
        guiThreePortal ++;
        guiFourPortal = numFour;
        guiFourPortal ++;
		timeS = 0;
		
		_oneP = false;

		if (_onePortal) {
			panelPortal[0].SetActive (true);
		}

		if (_twoPortal) {
			_miniPortals[0].SetActive (true);
		}

        if (_threePortal) {
            _miniPortals[1].SetActive(true);
        }
	}

	public void Fire ()
	{
		if (notBullet && !TouchManager.moved && !MoveCamera._offBulletZone) {
			_fire = true;
			_bulletSound.Play();
			i ++;
			PlayerPrefs.SetInt ("TapScreen", 1);
			number --;
			
			if (i == 1){
				bullet[0].SetActive (true);
				bullet[0].transform.position = transform.position;
			}
			
			if (i == 2){
				bullet[1].SetActive (true);
				bullet[1].transform.position = transform.position;
			}

			if (i == 3){
				bullet[2].SetActive (true);
				bullet[2].transform.position = transform.position;
			}
		}

		if (_oneP && !TouchManager.moved) {
			_fire = true;
			_firePortal.Play();
			if (_onePortal){
				one ++;
				numOne --;
				
				// The first tap places _portals[0], the second places _portals[1] and marks pair
				// one done.
				if (one == 1){
					_portals[0].SetActive (true);
					_portals[0].transform.position = transform.position;
				}
				
				if (one == 2){
					_portals[1].SetActive (true);
					_portals[1].transform.position = transform.position;
					_shot = 1;
				}
			}		
		}
		
		if (_twoP && !TouchManager.moved) {
			_fire = true;
			_firePortal.Play();
 			// Before pair one is done, taps in this mode still play the sound but place nothing.
 			if (_twoPortal && _shot == 1) {
 				two ++;
 				numTwo --;
 				
 				if (two == 1){
 					_portals[2].SetActive (true);
 					_portals[2].transform.position = transform.position;
 				}
 				
 				if (two == 2){
 					_portals[3].SetActive (true);
 					_portals[3].transform.position = transform.position;
					_shot = 2;
 				}
			}

		}

        if (_threeP && !TouchManager.moved) {
        	_fire = true;
			_firePortal.Play();
            if (_twoPortal && _shot == 2) {
            	three ++;
 				numThree --;
 				
 				if (three == 1){
 					_portals[4].SetActive (true);
 					_portals[4].transform.position = transform.position;
 				}
 				
 				if (three == 2){
 					_portals[5].SetActive (true);
 					_portals[5].transform.position = transform.position;
					_shot = 3;
 				}
            }
        }
	}

	// The portal panels' buttons: the next taps place that pair instead of firing the bullet.
	public void OnePortal ()
	{
		_oneP = true;
		notBullet = false;
		PlayerPrefs.SetInt ("TapPortal", 1);
	}

	public void TwoPortal ()
	{
		_twoP = true;
		notBullet = false;
		PlayerPrefs.SetInt ("TapPortal", 1);
	}

	public void ThreePortal ()
	{
		_threeP = true;
		notBullet = false;
		PlayerPrefs.SetInt ("TapPortal", 1);
	}

	// The bullet button: back to firing while the bullet has not been fired.
	public void Bullet ()
	{
		if (i == 0) {
			notBullet = true;
			_oneP = false;
			_twoP = false;
			_threeP = false;
		}
		PlayerPrefs.SetInt ("TapBullet", 1);
	}

	void Update ()
	{
		if (i>=1){
			notBullet = false;
		}

		// ents, exits, thr and fou make each pair's wrap-up run once: hide its panel, end its mode
		// and show its closed panel.
		if (one >= 2 && ents == 0){
			panelPortal[0].SetActive (false);
			_oneP = false;
			_pointner[0].SetActive (false);
			_pointner[1].SetActive (false);
			closePanelPortal[0].SetActive (true);
			ents = 1;	
		}

		if (two >= 2 && exits == 0){
			panelPortal[1].SetActive (false);
			_twoP = false;
			_pointner[0].SetActive (false);
			_pointner[1].SetActive (false);
			closePanelPortal[1].SetActive (true);
			exits = 1;	
		}

		if (three >= 2 && thr == 0){
			panelPortal[2].SetActive (false);
			_threeP = false;
			_pointner[0].SetActive (false);
			_pointner[1].SetActive (false);
			closePanelPortal[2].SetActive (true);
			thr = 1;	
		}

		if (four >= 2 && fou == 0){
			panelPortal[3].SetActive (false);
			_pointner[0].SetActive (false);
			_pointner[1].SetActive (false);
			closePanelPortal[3].SetActive (true);
			fou = 1;	
		}

		// l, o and p are one-shot flags so each pointer swap runs once per mode change:
		// _pointner[0] shows in bullet mode, _pointner[1] in a portal mode, and the third mode
		// shares o with the first.
		if (notBullet && l == 0) {
			_pointner[0].SetActive (true);
			_pointner[1].SetActive (false);
			p = 0; 
			o = 0; 
			l = 1; 
		}

		if (_oneP && o == 0) {
			_pointner[0].SetActive (false);
			_pointner[1].SetActive (true);
			o = 1; 
			p = 0; 
			l = 0; 
		}

		if (_twoP && p == 0) {
			_pointner[0].SetActive (false);
			_pointner[1].SetActive (true);
			p = 1; 
			o = 0; 
			l = 0; 
		}

		if (_threeP && o == 0) {
			_pointner[0].SetActive (false);
			_pointner[1].SetActive (true);
			o = 1; 
			p = 0; 
			l = 0; 
		}

		// p1 records which panel stage is shown, so finishing pair one opens the second pair's
		// panel and swaps the mini portals only once.
		if (_twoPortal && _shot == 1 && p1 == 0) {
			panelPortal[1].SetActive (true);	
			_miniPortals[0].SetActive (false);
			p1 = 1;

			if (_threePortal) {
				_miniPortals[3].SetActive (true);
			}
			_miniPortals[1].SetActive (false);
			_miniPortals[2].SetActive (false);
		}

		if (_threePortal && _shot == 2 && p1 == 1) {
			panelPortal[2].SetActive (true);	
			_miniPortals[3].SetActive (false);
			p1 = 2;
		}	

		if (_shot == 3 && p1 == 2) {
			p1 = 3;
		}

		// The countdown starts only when the bullet count reaches 0; with LostLevelTime 6 the lose
		// check passes about six seconds after firing.
		if (number == 0 && timer > 0) {
			timer -= Time.deltaTime;
		}

		// Opens only if no win set timeS and no other panel set Button._blur or Button._soundBack;
		// setting all three stops it opening again.
		if (timer < 0 && timeS == 0 && Button._blur == false && Button._soundBack == false) {
			panelLose.SetActive (true);
			Button._blur = true;
			Button._soundBack = true;
			timeS = 1;
		}
		
		// A change of one in a count makes one text refresh, since the tracker then steps down to
		// match; lastB publishes the bullets left.
		if (number != guiBullet){
			_numberFast[0].text = number.ToString ();
			guiBullet--;
			lastB = number;
		}
		
		if (numOne != guiOnePortal){
			_numberFast[1].text = numOne.ToString ();
			guiOnePortal--;
		}

		if (numTwo != guiTwoPortal){
			_numberFast[2].text = numTwo.ToString ();
			guiTwoPortal--;
		}

        if (numThree != guiThreePortal) {
            _numberFast[3].text = numThree.ToString();
            guiThreePortal--;
        }

		if (numFour != guiFourPortal) {
			_numberFast[4].text = numFour.ToString ();
			guiFourPortal--;
		}

	}
}
