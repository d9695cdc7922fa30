/*
 * Drives the level-pack screen, where five packs each show a bar filled by the stars saved under
 * StarN keys, and a pack opens the next one once it reaches 25. CheckProgress recomputes the sums,
 * bars, missing-star labels and visible panels, and records in i the deepest pack that reached 25.
 * Exchange then lets the player buy that pack's missing stars with crystals kept in ZPlayerPrefs.
 * Handlers set the click flag to ask Update to refresh the crystal labels and rerun CheckProgress
 * on the next frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; // need to declare this if you want progress bars, sliders, buttons, timers etc..

public class ProgressBar : MonoBehaviour
{
	/// <summary>
	/// Static, so another script can set it to have Update refresh the crystal labels once.
	/// </summary>
	public static bool crustalVideo=false; // its bool for crystal collecting availability

	// level pack bars
	public Scrollbar _bar;
	public Scrollbar _bar2;
	public Scrollbar _bar3;
	public Scrollbar _bar4;
	public Scrollbar _bar5;

	public GameObject _prBar1;
	public GameObject _prBar2;
	public GameObject _prBar3;
	public GameObject _prBar4;
	public GameObject _prBar5;

	/// <summary>
	/// Star sums per pack, kept between calls, because CheckProgress tests the old value of a later
	/// pack before recomputing it.
	/// </summary>
	float _progress;
	float _progress2;
	float _progress3;
	float _progress4;
	float _progress5;

	public GameObject[] _panelLevel;
	public Text[] star; // field ptice type text requred amount

	// stars still missing in each pack
	float xx;
	float xx2;
	float xx3;
	float xx4;
	float xx5;

	public AudioSource _audio;

	public Text _totalCrystal;
	public Text _totalCrystal2;

	/// <summary>
	/// Index of the deepest pack whose sum reached 25, from 0 to 4. Exchange acts only on the pack
	/// at that index.
	/// </summary>
	int i;
	/// <summary>
	/// Set by handlers and cleared by every Update, so each set triggers one refresh.
	/// </summary>
	bool click;

	public GameObject _textNotEngout; // not anought message

	private void Start()
	{
		// Called first so that the crystal reads and writes below go through the initialized
		// ZPlayerPrefs.
		ZPlayerPrefs.Initialize("YOUR_PREFS_PASSWORD", "YOUR_PREFS_SALT");

		_totalCrystal.text = ZPlayerPrefs.GetInt("Crystal").ToString();
		_totalCrystal2.text = ZPlayerPrefs.GetInt("Crystal").ToString();

		// load bars data
		CheckProgress();

		// When Button._skipStar is 1, three crystals are taken once and the flag is reset. The
		// labels set above still show the old count, and click makes the next Update show the new
		// one. Example: 10 crystals are shown as 10, stored as 7, and shown as 7 a frame later.
		if (Button._skipStar == 1)
		{
			_totalCrystal.text = ZPlayerPrefs.GetInt("Crystal").ToString();
			_totalCrystal2.text = ZPlayerPrefs.GetInt("Crystal").ToString();

			int a = ZPlayerPrefs.GetInt("Crystal") - 3;
			ZPlayerPrefs.SetInt("Crystal", a);

			Button._skipStar = 0;
			click = true;
		}
	}

	void CheckProgress()
	{
		// i restarts at 0 and rises only as each pack in turn reaches 25, so a pack counts only if
		// all earlier ones reached 25.
		i = 0;
		// Pack one's sum is ten star keys plus the CPlus stars bought through Exchange. Keys never
		// set read as 0.
		_progress = PlayerPrefs.GetInt("Star1") + PlayerPrefs.GetInt("Star2") + PlayerPrefs.GetInt("Star3") + PlayerPrefs.GetInt("Star4") + PlayerPrefs.GetInt("Star5")
		+ PlayerPrefs.GetInt("Star6") + PlayerPrefs.GetInt("Star7") + PlayerPrefs.GetInt("Star8") + PlayerPrefs.GetInt("Star9") + PlayerPrefs.GetInt("Star10")
		+ PlayerPrefs.GetInt("CPlus");

		// The achievement is reported on every call while the sum is at least 30, not only the
		// first time. The result callback is ignored.
		if (_progress >= 30f) { Social.ReportProgress("ACHIEVEMENT_ID_1", 100d, success => { }); }

		// Bar fill and missing count both use 25 as the goal. Example: a sum of 18 gives size 0.72
		// and a label of 7. A sum above 25 gives a negative count, but the label is then hidden.
		_bar.size = _progress / 25f;
		xx = 25f - _progress;
		star[0].text = xx.ToString();

		if (_progress >= 25f)
		{
			i = 1;
			star[0].enabled = false;

			// _progress2 still holds its value from the previous call here, or 0 on the first
			// call, since it is recomputed only below. So this shows pack two's panel and bar
			// unless pack two was already at 25 last time.
			if (_progress2 < 25f)
			{
				_panelLevel[0].SetActive(true);
				_prBar1.SetActive(false);
				_prBar2.SetActive(true);
			}

			_progress2 = PlayerPrefs.GetInt("Star11") + PlayerPrefs.GetInt("Star12") + PlayerPrefs.GetInt("Star13") + PlayerPrefs.GetInt("Star14") + PlayerPrefs.GetInt("Star15")
			+ PlayerPrefs.GetInt("Star16") + PlayerPrefs.GetInt("Star17") + PlayerPrefs.GetInt("Star18") + PlayerPrefs.GetInt("Star19") + PlayerPrefs.GetInt("Star20")
			+ PlayerPrefs.GetInt("CPlus2");

			if (_progress2 >= 30f) { Social.ReportProgress("ACHIEVEMENT_ID_2", 100d, success => { }); }
			// The label is enabled again because an earlier call may have hidden it.
			if (_progress2 < 25f) { star[1].enabled = true; }

			_bar2.size = _progress2 / 25f;
			xx2 = 25f - _progress2;
			star[1].text = xx2.ToString();

			if (_progress2 >= 25f)
			{
				i = 2;
				star[1].enabled = false;

				if (_progress3 < 25f)
				{
					_panelLevel[0].SetActive(true);
					_panelLevel[1].SetActive(true);
					_prBar1.SetActive(false);
					_prBar2.SetActive(false);
					_prBar3.SetActive(true);
				}

				_progress3 = PlayerPrefs.GetInt("Star21") + PlayerPrefs.GetInt("Star22") + PlayerPrefs.GetInt("Star23") + PlayerPrefs.GetInt("Star24") + PlayerPrefs.GetInt("Star25")
				+ PlayerPrefs.GetInt("Star26") + PlayerPrefs.GetInt("Star27") + PlayerPrefs.GetInt("Star28") + PlayerPrefs.GetInt("Star29") + PlayerPrefs.GetInt("Star30")
				+ PlayerPrefs.GetInt("CPlus3");

				if (_progress3 >= 30f) { Social.ReportProgress("ACHIEVEMENT_ID_3", 100d, success => { }); }
				if (_progress3 < 25f) { star[2].enabled = true; }

				_bar3.size = _progress3 / 25f;
				xx3 = 25f - _progress3;
				star[2].text = xx3.ToString();

				if (_progress3 >= 25f)
				{
					i = 3;
					star[2].enabled = false;

					if (_progress4 < 25f)
					{
						_panelLevel[0].SetActive(true);
						_panelLevel[1].SetActive(true);
						_panelLevel[2].SetActive(true);
						_prBar1.SetActive(false);
						_prBar2.SetActive(false);
						_prBar3.SetActive(false);
						_prBar4.SetActive(true);
					}

					_progress4 = PlayerPrefs.GetInt("Star31") + PlayerPrefs.GetInt("Star32") + PlayerPrefs.GetInt("Star33") + PlayerPrefs.GetInt("Star34") + PlayerPrefs.GetInt("Star35")
					+ PlayerPrefs.GetInt("Star36") + PlayerPrefs.GetInt("Star37") + PlayerPrefs.GetInt("Star38") + PlayerPrefs.GetInt("Star39") + PlayerPrefs.GetInt("Star40")
					+ PlayerPrefs.GetInt("CPlus4");

					if (_progress4 >= 30f) { Social.ReportProgress("ACHIEVEMENT_ID_4", 100d, success => { }); }
					if (_progress4 < 25f) { star[3].enabled = true; }

					_bar4.size = _progress4 / 25f;
					xx4 = 25f - _progress4;
					star[3].text = xx4.ToString();

					if (_progress4 >= 25f)
					{
						i = 4;
						star[3].enabled = false;

						if (_progress5 < 25f)
						{
							_panelLevel[0].SetActive(true);
							_panelLevel[1].SetActive(true);
							_panelLevel[2].SetActive(true);
							_prBar1.SetActive(false);
							_prBar2.SetActive(false);
							_prBar3.SetActive(false);
							_prBar4.SetActive(false);
							_prBar5.SetActive(true);
						}

						// The fifth pack has no CPlus key, no missing-star label and no
						// achievement. Only its bar is updated.
						_progress5 = PlayerPrefs.GetInt("Star41") + PlayerPrefs.GetInt("Star42") + PlayerPrefs.GetInt("Star43") + PlayerPrefs.GetInt("Star44") + PlayerPrefs.GetInt("Star45")
						+ PlayerPrefs.GetInt("Star46") + PlayerPrefs.GetInt("Star47") + PlayerPrefs.GetInt("Star48") + PlayerPrefs.GetInt("Star49") + PlayerPrefs.GetInt("Star50");

						_bar5.size = _progress5 / 25f;

						if (_progress4 >= 25f)
						{
							_panelLevel[0].SetActive(true);
							_panelLevel[1].SetActive(true);
							_panelLevel[2].SetActive(true);
							_prBar1.SetActive(false);
							_prBar2.SetActive(false);
							_prBar3.SetActive(false);
							_prBar4.SetActive(false);
							_prBar5.SetActive(true);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Hides the not-enough message 1.6 seconds after Exchange shows it.
	/// </summary>
	IEnumerator WaitForMe()
	{
		yield return new WaitForSeconds(1.6f);
		_textNotEngout.SetActive(false);
	}

	// buy the missing stars of the current pack with crystals
	public void Exchange()
	{
		// click is set even when the purchase fails, so the next Update reruns CheckProgress
		// either way.
		click = true;
		_audio.Play();

		// Labels are refreshed from the missing counts of the last CheckProgress call. This method
		// never recomputes them.
		star[0].text = xx.ToString();
		star[1].text = xx2.ToString();
		star[2].text = xx3.ToString();
		star[3].text = xx4.ToString();

		// Only the block whose index equals i can run, since i is not changed here. Example: i is
		// 0, the sum is 18 and there are 12 crystals, so xx is 7, crystals drop to 5, CPlus
		// becomes 7, and the next CheckProgress adds those 7 to pack one's sum.
		if (_progress < 25f && i == 0)
		{
			if (ZPlayerPrefs.GetInt("Crystal") >= xx)
			{
				int a = (int)xx;
				ZPlayerPrefs.SetInt("Crystal", ZPlayerPrefs.GetInt("Crystal") - a);
				// The bought count replaces any earlier CPlus value rather than adding to it.
				PlayerPrefs.SetInt("CPlus", a);

				_totalCrystal.text = ZPlayerPrefs.GetInt("Crystal").ToString();
				_totalCrystal2.text = ZPlayerPrefs.GetInt("Crystal").ToString();

				// The three MenuButton statics are set on each successful purchase. Their effect
				// lies in MenuButton.
				MenuButton.close = true;
				MenuButton._event = true;
				MenuButton._blurCam = false;

				if (_progress2 < 25f)
				{
					_panelLevel[0].SetActive(true);
					_prBar1.SetActive(false);
					_prBar2.SetActive(true);
				}
			}
			else
			{
				// With too few crystals no value changes. The message shows and WaitForMe hides
				// it.
				_textNotEngout.SetActive(true);
				StartCoroutine(WaitForMe());
			}
		}

		// Same purchase for pack two when i is 1, writing CPlus2.
		if (_progress2 < 25f && i == 1)
		{
			if (ZPlayerPrefs.GetInt("Crystal") >= xx2)
			{
				int b = (int)xx2;
				ZPlayerPrefs.SetInt("Crystal", ZPlayerPrefs.GetInt("Crystal") - b);
				PlayerPrefs.SetInt("CPlus2", b);

				_totalCrystal.text = ZPlayerPrefs.GetInt("Crystal").ToString();
				_totalCrystal2.text = ZPlayerPrefs.GetInt("Crystal").ToString();

				MenuButton.close = true;
				MenuButton._event = true;
				MenuButton._blurCam = false;

				if (_progress3 < 25f)
				{
					_panelLevel[0].SetActive(true);
					_panelLevel[1].SetActive(true);
					_prBar1.SetActive(false);
					_prBar2.SetActive(false);
					_prBar3.SetActive(true);
				}
			}
			else
			{
				_textNotEngout.SetActive(true);
				StartCoroutine(WaitForMe());
			}
		}

		// Same purchase for pack three when i is 2, writing CPlus3.
		if (_progress3 < 25f && i == 2)
		{
			if (ZPlayerPrefs.GetInt("Crystal") >= xx3)
			{
				int d = (int)xx3;
				ZPlayerPrefs.SetInt("Crystal", ZPlayerPrefs.GetInt("Crystal") - d);
				PlayerPrefs.SetInt("CPlus3", d);

				_totalCrystal.text = ZPlayerPrefs.GetInt("Crystal").ToString();
				_totalCrystal2.text = ZPlayerPrefs.GetInt("Crystal").ToString();

				MenuButton.close = true;
				MenuButton._event = true;
				MenuButton._blurCam = false;

				if (_progress4 < 25f)
				{
					_panelLevel[0].SetActive(true);
					_panelLevel[1].SetActive(true);
					_panelLevel[2].SetActive(true);
					_prBar1.SetActive(false);
					_prBar2.SetActive(false);
					_prBar3.SetActive(false);
					_prBar4.SetActive(true);
				}
			}
			else
			{
				_textNotEngout.SetActive(true);
				StartCoroutine(WaitForMe());
			}
		}

		// Pack four is the last pack that can be bought. With i at 4 no block matches and nothing
		// is spent.
		if (_progress4 < 25f && i == 3)
		{
			if (ZPlayerPrefs.GetInt("Crystal") >= xx4)
			{
				int e = (int)xx4;
				ZPlayerPrefs.SetInt("Crystal", ZPlayerPrefs.GetInt("Crystal") - e);
				PlayerPrefs.SetInt("CPlus4", e);

				_totalCrystal.text = ZPlayerPrefs.GetInt("Crystal").ToString();
				_totalCrystal2.text = ZPlayerPrefs.GetInt("Crystal").ToString();

				MenuButton.close = true;
				MenuButton._event = true;
				MenuButton._blurCam = false;

				if (_progress5 < 25f)
				{
					_panelLevel[0].SetActive(true);
					_panelLevel[1].SetActive(true);
					_panelLevel[2].SetActive(true);
					_prBar1.SetActive(false);
					_prBar2.SetActive(false);
					_prBar3.SetActive(false);
					_prBar4.SetActive(false);
					_prBar5.SetActive(true);
				}
			}
			else
			{
				_textNotEngout.SetActive(true);
				StartCoroutine(WaitForMe());
			}
		}
	}

	/// <summary>
	/// Zeroes Star1 through Star31 and all four CPlus keys. click makes the next Update redraw bars
	/// from the cleared values.
	/// </summary>
	public void ififif()
	{
		click = true;
		PlayerPrefs.SetInt("Star1", 0);
		PlayerPrefs.SetInt("Star2", 0);
		PlayerPrefs.SetInt("Star3", 0);
		PlayerPrefs.SetInt("Star4", 0);
		PlayerPrefs.SetInt("Star5", 0);
		PlayerPrefs.SetInt("Star6", 0);
		PlayerPrefs.SetInt("Star7", 0);
		PlayerPrefs.SetInt("Star8", 0);
		PlayerPrefs.SetInt("Star9", 0);
		PlayerPrefs.SetInt("Star10", 0);
		PlayerPrefs.SetInt("Star11", 0);
		PlayerPrefs.SetInt("Star12", 0);
		PlayerPrefs.SetInt("Star13", 0);
		PlayerPrefs.SetInt("Star14", 0);
		PlayerPrefs.SetInt("Star15", 0);
		PlayerPrefs.SetInt("Star16", 0);
		PlayerPrefs.SetInt("Star17", 0);
		PlayerPrefs.SetInt("Star18", 0);
		PlayerPrefs.SetInt("Star19", 0);
		PlayerPrefs.SetInt("Star20", 0);
		PlayerPrefs.SetInt("Star21", 0);
		PlayerPrefs.SetInt("Star22", 0);
		PlayerPrefs.SetInt("Star23", 0);
		PlayerPrefs.SetInt("Star24", 0);
		PlayerPrefs.SetInt("Star25", 0);
		PlayerPrefs.SetInt("Star26", 0);
		PlayerPrefs.SetInt("Star27", 0);
		PlayerPrefs.SetInt("Star28", 0);
		PlayerPrefs.SetInt("Star29", 0);
		PlayerPrefs.SetInt("Star30", 0);
		PlayerPrefs.SetInt("Star31", 0);
		PlayerPrefs.SetInt("CPlus4", 0);
		PlayerPrefs.SetInt("CPlus3", 0);
		PlayerPrefs.SetInt("CPlus2", 0);
		PlayerPrefs.SetInt("CPlus", 0);
	}

	/// <summary>
	/// The labels show the count from before it is set to 30. click makes the next Update show 30.
	/// </summary>
	public void Upp()
	{
		click = true;
		_totalCrystal.text = ZPlayerPrefs.GetInt("Crystal").ToString();
		_totalCrystal2.text = ZPlayerPrefs.GetInt("Crystal").ToString();
		ZPlayerPrefs.SetInt("Crystal", 30);
	}

	/// <summary>
	/// Runs every frame. A click refresh rebuilds labels and panels once, and the flag is then
	/// cleared whether or not it was set.
	/// </summary>
	void Update()
	{
		if (click)
		{
			_totalCrystal.text = ZPlayerPrefs.GetInt("Crystal").ToString();
			_totalCrystal2.text = ZPlayerPrefs.GetInt("Crystal").ToString();

			CheckProgress();
		}

		click = false;

		// crustalVideo is reset after one refresh, so each outside set updates the labels once.
		if (crustalVideo)
		{
			_totalCrystal.text = ZPlayerPrefs.GetInt("Crystal").ToString();
			_totalCrystal2.text = ZPlayerPrefs.GetInt("Crystal").ToString();
			crustalVideo = false;
		}
	}
}
