/*
 * Chooses the interface language and writes localized strings into the menu labels. On a first run
 * (LockLang 0), Start maps the system language to a Localization index (0 English, 1 Russian, 2
 * Spanish), loads the matching table through LocalizationManager and sets the static flag i to 1.
 * The Eng, Rus and Esp button handlers store a new index, lock out later system detection and set
 * i to 2. While i is 1 or 2, Update loads the language, toggles the paired language indicator
 * objects and refills every label array. A value of 1 is cleared after one pass, but this class
 * never clears 2.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MenuLang : MonoBehaviour
{
	public Text[] _langButton;
	public Text score;
	public Text[] _settingPanel;
	public Text[] _infoPanel;
	public GameObject eng;
	public GameObject eng1;
	public GameObject rus;
	public GameObject rus1;
	public GameObject spa;
	public GameObject spa1;
	public Text _backGame;
	public Text[] _exit;
	public Text[] _unlockLevels;
	public Text[] _exchange;
	public Text _back1;
	public AudioSource _buttonSound;
	public Text[] _panelBuy;
	
	/// <summary>
	/// Refresh flag shared through the static: 0 means idle, 1 means refresh once after Start, 2
	/// means refresh every frame after a button choice.
	/// </summary>
	public static int i = 0;
	
	void Start ()
	{
		// LockLang stays 0 until a language button is pressed, so the system language is only
		// consulted until the player picks one. Any other system language leaves the stored index
		// as it was, which is 0 if it was never set.
		if(PlayerPrefs.GetInt ("LockLang") == 0)
		{
			if (Application.systemLanguage == SystemLanguage.English) 
			{
				PlayerPrefs.SetInt ("Localization",0);
				LocalizationManager.instance.SetLang ("ENG");
			}
			
			if (Application.systemLanguage == SystemLanguage.Russian) 
			{
				PlayerPrefs.SetInt ("Localization",1);
			}
			
			if (Application.systemLanguage == SystemLanguage.Spanish) 
			{
				PlayerPrefs.SetInt ("Localization",2);
			}
		}
		// Loads the table for the stored index; a value outside 0 to 2 loads nothing here.
		if(PlayerPrefs.GetInt ("Localization") == 0)
		{
			LocalizationManager.instance.SetLang ("ENG");
		}
		
		if(PlayerPrefs.GetInt ("Localization") == 1)
		{
			LocalizationManager.instance.SetLang ("RUS");
		}
		
		if(PlayerPrefs.GetInt ("Localization") == 2)
		{
			LocalizationManager.instance.SetLang ("SPA");
		}
		
		i = 1;
	}
	
	/// <summary>
	/// Each handler stores its index and sets LockLang so Start stops overriding the choice.
	/// Setting i to 2 makes Update apply the choice.
	/// </summary>
	public void Eng()
	{
		PlayerPrefs.SetInt ("Localization",0);
		PlayerPrefs.SetInt ("LockLang",1);
		i = 2;
		_buttonSound.Play ();
	}
	
	public void Rus()
	{
		PlayerPrefs.SetInt ("Localization",1);
		PlayerPrefs.SetInt ("LockLang",1);
		i = 2;
		_buttonSound.Play ();
	}
	
	public void Esp()
	{
		PlayerPrefs.SetInt ("Localization",2);
		PlayerPrefs.SetInt ("LockLang",1);
		i = 2;
		_buttonSound.Play ();
	}
	
	void Update ()
	{
		if(i == 1 || i == 2)
		{
			if(PlayerPrefs.GetInt ("Localization") == 0)
			{
				LocalizationManager.instance.SetLang ("ENG");
			}
			
			if(PlayerPrefs.GetInt ("Localization") == 1)
			{
				LocalizationManager.instance.SetLang ("RUS");
			}
			
			if(PlayerPrefs.GetInt ("Localization") == 2)
			{
				LocalizationManager.instance.SetLang ("SPA");
			}
			
			// Each language has an on/off object pair: the selected language shows its plain
			// object and the other two show their 1 variants. For example, index 1 activates rus,
			// eng1 and spa1.
			if(PlayerPrefs.GetInt ("Localization") == 0)
			{
				eng.SetActive (true);
				eng1.SetActive (false);
				rus.SetActive (false);
				rus1.SetActive (true);
				spa.SetActive (false);
				spa1.SetActive (true);
			}
			
			if(PlayerPrefs.GetInt ("Localization") == 1)
			{
				eng.SetActive (false);
				eng1.SetActive (true);
				rus.SetActive (true);
				rus1.SetActive (false);
				spa.SetActive (false);
				spa1.SetActive (true);
			}
			
			if(PlayerPrefs.GetInt ("Localization") == 2)
			{
				eng.SetActive (false);
				eng1.SetActive (true);
				rus.SetActive (false);
				rus1.SetActive (true);
				spa.SetActive (true);
				spa1.SetActive (false);
			}
			
			// These fixed slots must match the array sizes set in the scene; a shorter array
			// throws IndexOutOfRangeException here.
			_langButton [0].text = LocalizationManager.instance.GetWord ("Game");
			_langButton [1].text = LocalizationManager.instance.GetWord ("Setting");
			_langButton [2].text = LocalizationManager.instance.GetWord ("Info");
			_langButton [3].text = LocalizationManager.instance.GetWord ("Premium");
			_langButton [4].text = LocalizationManager.instance.GetWord ("Quit");
			
			score.text = LocalizationManager.instance.GetWord ("Score");
			
			_settingPanel [0].text = LocalizationManager.instance.GetWord ("Back");
			_settingPanel [1].text = LocalizationManager.instance.GetWord ("OnSound");
			_settingPanel [2].text = LocalizationManager.instance.GetWord ("OffSound");
			_settingPanel [3].text = LocalizationManager.instance.GetWord ("OnSound");
			_settingPanel [4].text = LocalizationManager.instance.GetWord ("OffSound");
			_settingPanel [5].text = LocalizationManager.instance.GetWord ("Sound");
			_settingPanel [6].text = LocalizationManager.instance.GetWord ("SpaOff");
			_settingPanel [7].text = LocalizationManager.instance.GetWord ("SpaOn");
			_settingPanel [8].text = LocalizationManager.instance.GetWord ("EngOn");
			_settingPanel [9].text = LocalizationManager.instance.GetWord ("EngOff");
			_settingPanel [10].text = LocalizationManager.instance.GetWord ("RusOff");
			_settingPanel [11].text = LocalizationManager.instance.GetWord ("RusOn");
			_settingPanel [12].text = LocalizationManager.instance.GetWord ("Lang");
			_settingPanel [13].text = LocalizationManager.instance.GetWord ("High");
			_settingPanel [14].text = LocalizationManager.instance.GetWord ("High");
			_settingPanel [15].text = LocalizationManager.instance.GetWord ("Low");
			_settingPanel [16].text = LocalizationManager.instance.GetWord ("Low");
			_settingPanel [17].text = LocalizationManager.instance.GetWord ("Graphics");
			
			_infoPanel [0].text = LocalizationManager.instance.GetWord ("Back");
			_infoPanel [1].text = LocalizationManager.instance.GetWord ("Developer");
			_infoPanel [2].text = LocalizationManager.instance.GetWord ("MoreGames");
			_infoPanel [3].text = LocalizationManager.instance.GetWord ("Like");
			
			_backGame.text = LocalizationManager.instance.GetWord ("Back");
			
			_exit [0].text = LocalizationManager.instance.GetWord ("Exit");
			_exit [1].text = LocalizationManager.instance.GetWord ("Yes");
			_exit [2].text = LocalizationManager.instance.GetWord ("No");
			
			// Level numbers are used directly as lookup keys.
			_unlockLevels [0].text = LocalizationManager.instance.GetWord ("1");
			_unlockLevels [1].text = LocalizationManager.instance.GetWord ("11");
			_unlockLevels [2].text = LocalizationManager.instance.GetWord ("21");
			_unlockLevels [3].text = LocalizationManager.instance.GetWord ("31");
			_unlockLevels [4].text = LocalizationManager.instance.GetWord ("41");
			
			_back1.text = LocalizationManager.instance.GetWord ("Back");
			
			_exchange [0].text = LocalizationManager.instance.GetWord ("Exchange");
			_exchange [1].text = LocalizationManager.instance.GetWord ("You");
			_exchange [2].text = LocalizationManager.instance.GetWord ("Need");
			_exchange [3].text = LocalizationManager.instance.GetWord ("Not");
			
			_panelBuy [0].text = LocalizationManager.instance.GetWord ("Buy");
			_panelBuy [1].text = LocalizationManager.instance.GetWord ("For");
			_panelBuy [2].text = LocalizationManager.instance.GetWord ("Buy");
			_panelBuy [3].text = LocalizationManager.instance.GetWord ("For");
			_panelBuy [4].text = LocalizationManager.instance.GetWord ("Back");
			_panelBuy [5].text = LocalizationManager.instance.GetWord ("ListenerVideo");
		}
		
		// Clearing only 1 limits the refresh after Start to a single frame.
		if(i == 1)
		{
			i = 0;
		}
	}
}
