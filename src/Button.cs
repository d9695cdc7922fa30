/*
 * Runs the pause, resume, restart, next-level, menu and skip buttons, the start-of-scene ad and
 * the share buttons. A handler does not act at once: it sets resume and _event, which AnButton
 * reads, plus a private intent flag. Update carries out the pending action only after
 * AnButton.CloseMenu sets menuClose false, then sets menuClose true again. Pause and Skip turn on
 * the camera's Blur component and set CanvasBlurLevel.i, and LateUpdate turns blur off once
 * _levelBlur drops to false. Counters live in PlayerPrefs and the crystal count in ZPlayerPrefs.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using AppodealAds.Unity.Api;

public class Button : MonoBehaviour {
	public GameObject _menu;
	public GameObject _skipPanel;
	public GameObject _skipButton;//For skip when we watsc pass 5 times
	public GameObject _butRecklama;
	public GameObject _butRecklamaStar;

	/// <summary>
	/// When false, ReckStart shows no start ad and leaves StartRec alone.
	/// </summary>
	public bool onStartRecklama = true;

	public int _skipCloseLevel;
	public GameObject _camera;
	public bool _blurLikePanel; 
	
	/// <summary>
	/// Static and shared: AnButton copies it into its animator's Resume parameter every frame.
	/// </summary>
	public static bool resume;

	private bool _restart;
	private bool _res;
	private bool _next;
	private bool _menuB;
	private bool _skipMenu;

	public static int soundBut;
	public static bool _blur;
	/// <summary>
	/// Each closing handler sets it; AnButton.CloseMenu acts only while it is true, then clears it
	/// along with resume and menuClose.
	/// </summary>
	public static bool _event;

	public string vk;
	public string twiter;

	public string _name;
	public string caption;
	public string description;
	
	//Rus
	public string captionRus;
	public string descriptionRus;
	//Spa
	public string captionSpa;
	public string descriptionSpa;
	
	public string redirectUri;

	//Levels
	public bool isSkip1;
	public bool isSkip2;
	public bool isSkip3;
	public bool isSkip4;
	public bool isSkip5;

	/// <summary>
	/// Needs at least three entries, since the handlers play indexes 1 and 2 and Update mutes index
	/// 0.
	/// </summary>
	public AudioSource[] _sound;//0-BackGroung Sound; 1-UI sound; 2 - Start lvl from resume

	public static bool _soundBack;

	private int _skipe;
	/// <summary>
	/// Latch so that Update shows the skip button only once; Resume and ResumeSkipLevel reset it.
	/// </summary>
	private int oi;
	public static int _skipStar;
	private Blur _blurCamera;
	public static bool _levelBlur;
	public static bool _levelBlurOn;
	/// <summary>
	/// Pending actions wait for this to go false, and Update restores it after acting.
	/// </summary>
	public static bool menuClose = true;


	//Bal@nce 2D
	private string aplicationLink = "https://play.google.com/store/apps/details?id=com.portalBalls.caldara";
	public string title = "Balance 2D";
	
	//EN
	public string textEnglish = "Мой счёт ";
	//RU
	public string textRussian = "Мой счёт ";
	//ES
	public string textSpanish = "Мой счёт ";
	
	
	private string imageUrl = "http://caldara.example/css/LogoFace.png";
	
	//Twitter
	//EN
	public string textEnglishTwitter = "Balance 2D";
	//RU
	public string textRussianTwitter = "Balance 2D";
	//ES
	public string textSpanishTwitter = "Balance 2D";
	
	private string related = "@CaldaRa_games";
	public string lang = "en";
	
	
	public string appId = "YOUR_FACEBOOK_APP_ID";

	void Awake ()
	{
		_soundBack = false;
	}

	// Use this for initialization
	void Start () {
		// _camera must carry a Blur component, which several handlers toggle.
		_blurCamera = _camera.GetComponent<Blur> ();
		if (_levelBlurOn == true && _blurLikePanel == true) {
			_blurCamera.enabled = true;
			_levelBlurOn = false;
		}

		AppodealAds.Unity.Api.Appodeal.setLogging(true);
		string key = "YOUR_APPODEAL_APP_KEY";
		AppodealAds.Unity.Api.Appodeal.initialize(key, 3);

		// ReckStart runs three seconds after the ad SDK is initialised above.
		Invoke ("ReckStart", 3);
		// This must run before Skip reads Crystal through ZPlayerPrefs; Crystal.Start passes the
		// same two arguments.
		ZPlayerPrefs.Initialize("YOUR_PREFS_PASSWORD", "YOUR_PREFS_SALT");
	}

	void ReckStart ()
	{
		if (onStartRecklama) {
			// GetInt gives 0 for a missing key, so the ad shows on first launch and again after
			// NextLevel, Menu or MinusStar reset StartRec to 0. Writing 1 keeps restarts from
			// showing it.
			if (PlayerPrefs.GetInt ("StartRec") <= 0) {
				if (Appodeal.isLoaded (2))
				{
					Appodeal.show(2);
				}
				else {
					Appodeal.show(1);
				}
			}
			PlayerPrefs.SetInt ("StartRec", 1);
		}
	}
		
	public void Pause ()
	{
		_menu.SetActive (true);
		// Every exit handler except ResumeSkipLevel restores timeScale to 1.
		Time.timeScale = 0;
		_blur = true;
		_sound [1].Play ();
		//Blur
		_blurCamera.enabled = true;
		_levelBlur = true;
		// Requests a single switch of CanvasBlurLevel's canvas to camera render mode.
		CanvasBlurLevel.i = 1;
	}
	public void Resume ()
	{
		_res = true;
		_blur = false;
		Time.timeScale = 1;
		resume = true;
		_event = true;
		//Sounds resume
		_sound [1].Play ();
		_sound [2].Play ();
		//BlurOff
		_blurCamera.enabled = false;
		// Setting this false lets CanvasBlurLevel put its canvas back in overlay mode.
		_levelBlur = false;
		oi = 0;
		PlayerPrefs.SetInt ("LikeToGame", 0);
	}
	public void Restart ()
	{
		_event = true;
		_blur = false;
		Time.timeScale = 1;
		_restart = true;
		resume = true;
		_sound [1].Play ();
		_sound [2].Play ();
		// Counts restarts across scene reloads until NextLevel, Menu or MinusStar reset it. For
		// example, the fifth restart stores 5, and the reloaded scene's Update then shows the skip
		// button.
		_skipe = 1 + PlayerPrefs.GetInt ("ButSkipe");
		PlayerPrefs.SetInt ("ButSkipe", _skipe);
	}

	public void NextLevel ()
	{
		_event = true;
		_next = true;
		PlayerPrefs.SetInt ("Levels", 1);
		Time.timeScale = 1;
		resume = true;
		_blur = false;
		_sound [1].Play ();
		_sound [2].Play ();
		//Reclama
		PlayerPrefs.SetInt ("StartRec", 0);
		//ButSkip
		PlayerPrefs.SetInt ("ButSkipe", 0);
	}
	public void Menu ()
	{
		_event = true;
		resume = true;
		_blur = false;
		Time.timeScale = 1;
		_menuB = true;
		PlayerPrefs.SetInt ("Levels", 0);
		_sound [1].Play ();
		_sound [2].Play ();
		//Reclama
		PlayerPrefs.SetInt ("StartRec", 0);
		//ButSkip
		PlayerPrefs.SetInt ("ButSkipe", 0);
	}

	public void ResumeSkipLevel ()
	{
		_sound [1].Play ();
		_sound [2].Play ();
		resume = true;
		_event = true;
		_skipMenu = true;
		//BlurOff
		_blurCamera.enabled = false;
		oi = 0;
	}

	//Skip
	public void Skip () {
		_skipPanel.SetActive (true);
		_sound [1].Play ();
		_blurCamera.enabled = true;
		CanvasBlurLevel.i = 1;
		//OnOffButVideo
		if (ZPlayerPrefs.GetInt ("Crystal") >= 3) {
			// Shown only when at least three crystals are stored; Crystal adds one per pickup.
			_butRecklamaStar.SetActive (true);
		}
	}

	/// <summary>
	/// Does what NextLevel does, then sets _skipStar and raises LevelSave.
	/// </summary>
	public void MinusStar () {
		_event = true;
		_next = true;
		PlayerPrefs.SetInt ("Levels", 1);
		Time.timeScale = 1;
		resume = true;
		_blur = false;
		_sound [1].Play ();
		_sound [2].Play ();
		//Reclama
		PlayerPrefs.SetInt ("StartRec", 0);
		//ButSkip
		PlayerPrefs.SetInt ("ButSkipe", 0);
		
		//Make to skip
		_skipStar = 1;
		//If can to skip no go to back
		if (PlayerPrefs.GetInt ("LevelSave") < _skipCloseLevel) {
			// Raises LevelSave but never lowers it. With LevelSave 4 and _skipCloseLevel 6 it
			// becomes 6; with LevelSave 8 it stays 8.
			PlayerPrefs.SetInt ("LevelSave", _skipCloseLevel);
		}
		}

	/// <summary>
	/// Localization 0, 1 or 2 picks the English, Russian or Spanish text, and any other value opens
	/// nothing. The score is taken from FinalPortal._scoreSocNet.
	/// </summary>
	public void VkButton ()
	{
		_sound [1].Play ();
		if (PlayerPrefs.GetInt ("Localization") == 0) {
			Application.OpenURL ("http://m.vk.com/share.php?url=" + aplicationLink + "&title=" + title + "&description=" + textEnglish + FinalPortal._scoreSocNet + " points" + "&image=" + imageUrl);
		}
		if (PlayerPrefs.GetInt ("Localization") == 1) {
			Application.OpenURL ("http://m.vk.com/share.php?url=" + aplicationLink + "&title=" + title + "&description=" + textRussian + FinalPortal._scoreSocNet + " очками" + "&image=" + imageUrl);
		}
		if (PlayerPrefs.GetInt ("Localization") == 2) {
			Application.OpenURL ("http://m.vk.com/share.php?url=" + aplicationLink + "&title=" + title + "&description=" + textSpanish + FinalPortal._scoreSocNet + " puntos" + "&image=" + imageUrl);
		}
	}

	public void TButton ()
	{
		_sound [1].Play ();
		if (PlayerPrefs.GetInt ("Localization") == 0) {
			Application.OpenURL ("http://twitter.com/intent/tweet?text=" + textEnglishTwitter + FinalPortal._scoreSocNet + " points   " + aplicationLink + "&related=" + related);
		}
		if (PlayerPrefs.GetInt ("Localization") == 1) {
			Application.OpenURL ("http://twitter.com/intent/tweet?text=" + textRussianTwitter + FinalPortal._scoreSocNet + " очков   " + aplicationLink + "&related=" + related);
		}
		if (PlayerPrefs.GetInt ("Localization") == 2) {
			Application.OpenURL ("http://twitter.com/intent/tweet?text=" + textSpanishTwitter + FinalPortal._scoreSocNet + " puntos   " + aplicationLink + "&related=" + related);
		}
	}

	public void FButton ()
	{
		_sound [1].Play ();
		if (PlayerPrefs.GetInt ("Localization") == 0) {
			Application.OpenURL ("http://www.facebook.com/dialog/feed?" +
				"app_id=" + appId +
				"&link=" + WWW.EscapeURL (aplicationLink) +
				"&picture=" + WWW.EscapeURL (imageUrl) +
				"&name=" + WWW.EscapeURL (_name) +
			    "&caption=" + WWW.EscapeURL (caption) +
			    "&description=" + WWW.EscapeURL (description + FinalPortal._scoreSocNet + " points") +
			    "&redirect_uri=" + WWW.EscapeURL (redirectUri));
		}
		if (PlayerPrefs.GetInt ("Localization") == 1) {
			Application.OpenURL ("http://www.facebook.com/dialog/feed?" +
				"app_id=" + appId +
				"&link=" + WWW.EscapeURL (aplicationLink) +
				"&picture=" + WWW.EscapeURL (imageUrl) +
				"&name=" + WWW.EscapeURL (_name) +
				"&caption=" + WWW.EscapeURL (captionRus) +
				"&description=" + WWW.EscapeURL (descriptionRus + FinalPortal._scoreSocNet + " очками") +
				"&redirect_uri=" + WWW.EscapeURL (redirectUri));
		}
		if (PlayerPrefs.GetInt ("Localization") == 2) {
			Application.OpenURL ("http://www.facebook.com/dialog/feed?" +
				"app_id=" + appId +
				"&link=" + WWW.EscapeURL (aplicationLink) +
				"&picture=" + WWW.EscapeURL (imageUrl) +
				"&name=" + WWW.EscapeURL (_name) +
				"&caption=" + WWW.EscapeURL (captionSpa) +
				"&description=" + WWW.EscapeURL (descriptionSpa + FinalPortal._scoreSocNet + " puntos") +
				"&redirect_uri=" + WWW.EscapeURL (redirectUri));
		}
	}

	// Update is called once per frame
	void Update () {
		// Each of these branches needs menuClose to be false, and each sets it true again, so at
		// most one of them acts per close.
		if (menuClose == false && _res == true) {
			_menu.SetActive (false);
			menuClose = true;
			_res = false;
		}
		if (menuClose == false && _restart == true) {	
			Application.LoadLevel (Application.loadedLevel);
			menuClose = true;
			_restart = false;
		}
		if (menuClose == false && _next == true) {	
			Application.LoadLevel (1);
			menuClose = true;
			_next = false;
		}
		if (menuClose == false && _menuB == true) {	
			Application.LoadLevel (1);
			menuClose = true;
			_menuB = false;
		}

		// While this is set, every frame mutes the background source and forces blur back on.
		if (_soundBack == true) {
			_sound [0].mute = true;
			_blurCamera.enabled = true;
			_levelBlur = true;
			CanvasBlurLevel.i = 1;
		}

		//Skip logic
		if (_skipMenu == true && menuClose == false) {
			_skipPanel.SetActive (false);
			menuClose = true;
			_skipMenu = false;
		}
		// ButSkipe reaches 5 after five restarts, and oi keeps this from repeating every frame.
		if (PlayerPrefs.GetInt ("ButSkipe") >= 5 && oi == 0) {
			_skipButton.SetActive (true);
			oi = 1;
		}
	}

	// Runs after every Update, so CanvasBlurLevel sees false before this sets it back to true.
	void LateUpdate ()
	{
		if (_levelBlur == false) {
			_blurCamera.enabled = false;
			_levelBlur = true;
		}
	}
} 
