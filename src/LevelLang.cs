/*
 * Localizes the level's UI texts: Start picks a language from the Localization preference, and the
 * first Update after Start fills every assigned Text from LocalizationManagerLevel, then stops.
 * The flag i links the two steps, set to 1 in Start and cleared once the texts are written, so
 * later frames do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelLang : MonoBehaviour {

    public Text _tapScreen;
    /// <summary>
    /// Indexed 0 to 3 below, so at least four entries are needed; _win needs five, _lose four,
    /// _lessons three.
    /// </summary>
    public Text[] _pause;
    public Text[] _win;
    public Text[] _lose;
    public Text[] _lessons;
    public Text _areaBan;
    public Text _portalField;
    public Text _skip;
    public Text _minusStar;
    public Text _video;
    public Text _back;
    /// <summary>
    /// When true, _texts must hold at least four entries for the rating prompt words.
    /// </summary>
    public bool _likeText;
    public Text[] _texts;

    /// <summary>
    /// Set to 1 by Start and back to 0 after the first fill; later frames skip the work.
    /// </summary>
    int i;

    private void Start()
    {
        // A missing key reads as 0, so English is the default; values other than 0, 1 or 2 make no
        // SetLang call.
        if (PlayerPrefs.GetInt("Localization") == 0)
        {
            LocalizationManagerLevel.instance.SetLang("ENG");
        }

        if (PlayerPrefs.GetInt("Localization") == 1)
        {
            LocalizationManagerLevel.instance.SetLang("RUS");
        }

        if (PlayerPrefs.GetInt("Localization") == 2)
        {
            LocalizationManagerLevel.instance.SetLang("SPA");
        }

        i = 1;
    }

    private void Update()
    {
        if (i == 1)
        {
            // Runs on the first Update, after Start has already called SetLang.
            _tapScreen.text = LocalizationManagerLevel.instance.GetWord("Tap");
            _pause[0].text = LocalizationManagerLevel.instance.GetWord("Menu");
            _pause[1].text = LocalizationManagerLevel.instance.GetWord("Resume");
            _pause[2].text = LocalizationManagerLevel.instance.GetWord("Pause");
            _pause[3].text = LocalizationManagerLevel.instance.GetWord("Restart");

            // The Menu and Restart keys are shared by the pause, win and lose panels.
            _win[0].text = LocalizationManagerLevel.instance.GetWord("Menu");
            _win[1].text = LocalizationManagerLevel.instance.GetWord("Restart");
            _win[2].text = LocalizationManagerLevel.instance.GetWord("NextLevel");
            _win[3].text = LocalizationManagerLevel.instance.GetWord("Winner");
            _win[4].text = LocalizationManagerLevel.instance.GetWord("ScoreLevel");

            _lose[0].text = LocalizationManagerLevel.instance.GetWord("Menu");
            _lose[1].text = LocalizationManagerLevel.instance.GetWord("Restart");
            _lose[2].text = LocalizationManagerLevel.instance.GetWord("SelectLevel");
            _lose[3].text = LocalizationManagerLevel.instance.GetWord("Lose");

            _lessons[0].text = LocalizationManagerLevel.instance.GetWord("RotateCamera");
            _lessons[1].text = LocalizationManagerLevel.instance.GetWord("TapBullet");
            _lessons[2].text = LocalizationManagerLevel.instance.GetWord("TapPortal");
            _areaBan.text = LocalizationManagerLevel.instance.GetWord("AreaBanBalls");
            _portalField.text = LocalizationManagerLevel.instance.GetWord("PortalField");
            _skip.text = LocalizationManagerLevel.instance.GetWord("Skip");
            // Shows the same Resume word as _pause[1].
            _back.text = LocalizationManagerLevel.instance.GetWord("Resume");
            _minusStar.text = LocalizationManagerLevel.instance.GetWord("MinStar");
            _video.text = LocalizationManagerLevel.instance.GetWord("Video");

            if (_likeText == true)
            {
                _texts[0].text = LocalizationManagerLevel.instance.GetWord("TextLike");
                _texts[1].text = LocalizationManagerLevel.instance.GetWord("YesLike");
                _texts[2].text = LocalizationManagerLevel.instance.GetWord("NoLike");
                _texts[3].text = LocalizationManagerLevel.instance.GetWord("Later");
            }

            // Clearing the flag means a later language change is not picked up without reloading
            // this component.
            i = 0;
        }
    }
}
