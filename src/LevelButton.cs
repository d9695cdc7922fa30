/*
 * Provides one click handler per level: each of the 40 methods plays the shared button sound and
 * then loads a scene by its build index. Level N always loads build index 2 × N, so the targets
 * are the even indices 2 to 80, and no odd index is ever loaded from here.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

/// <summary>
/// Every handler is public, void and parameterless, so it can be bound to a UnityEvent such as a UI
/// Button's OnClick in the Inspector.
/// </summary>
public class LevelButton : MonoBehaviour {
	/// <summary>
	/// Assigned in the Inspector; if it is left empty, Play throws before the next line runs, so
	/// the handler never loads its scene.
	/// </summary>
	public AudioSource _butSound;
	public void Level1()
	{
		_butSound.Play();
		// Build index 2 here. Likewise Level20 loads 40 and Level40 loads 80, so a new handler for
		// level N must load 2 × N, and the build settings must contain that index.
		Application.LoadLevel(2);
	}
	public void Level2()
	{
		_butSound.Play();
		Application.LoadLevel(4);
	}
	public void Level3()
	{
		_butSound.Play();
		Application.LoadLevel(6);
	}
	public void Level4()
	{
		_butSound.Play();
		Application.LoadLevel(8);
	}
	public void Level5()
	{
		_butSound.Play();
		Application.LoadLevel(10);
	}
	public void Level6()
	{
		_butSound.Play();
		Application.LoadLevel(12);
	}
	public void Level7()
	{
		_butSound.Play();
		Application.LoadLevel(14);
	}
	public void Level8()
	{
		_butSound.Play();
		Application.LoadLevel(16);
	}
	public void Level9()
	{
		_butSound.Play();
		Application.LoadLevel(18);
	}
	public void Level10()
	{
		_butSound.Play();
		Application.LoadLevel(20);
	}
	public void Level11()
	{
		_butSound.Play();
		Application.LoadLevel(22);
	}
	public void Level12()
	{
		_butSound.Play();
		Application.LoadLevel(24);
	}
	public void Level13()
	{
		_butSound.Play();
		Application.LoadLevel(26);
	}
	public void Level14()
	{
		_butSound.Play();
		Application.LoadLevel(28);
	}
	public void Level15()
	{
		_butSound.Play();
		Application.LoadLevel(30);
	}
	public void Level16()
	{
		_butSound.Play();
		Application.LoadLevel(32);
	}
	public void Level17()
	{
		_butSound.Play();
		Application.LoadLevel(34);
	}
	public void Level18()
	{
		_butSound.Play();
		Application.LoadLevel(36);
	}
	public void Level19()
	{
		_butSound.Play();
		Application.LoadLevel(38);
	}
	public void Level20()
	{
		_butSound.Play();
		Application.LoadLevel(40);
	}
	public void Level21()
	{
		_butSound.Play();
		Application.LoadLevel(42);
	}
	public void Level22()
	{
		_butSound.Play();
		Application.LoadLevel(44);
	}
	public void Level23()
	{
		_butSound.Play();
		Application.LoadLevel(46);
	}
	public void Level24()
	{
		_butSound.Play();
		Application.LoadLevel(48);
	}
	public void Level25()
	{
		_butSound.Play();
		Application.LoadLevel(50);
	}
	public void Level26()
	{
		_butSound.Play();
		Application.LoadLevel(52);
	}
	public void Level27()
	{
		_butSound.Play();
		Application.LoadLevel(54);
	}
	public void Level28()
	{
		_butSound.Play();
		Application.LoadLevel(56);
	}
	public void Level29()
	{
		_butSound.Play();
		Application.LoadLevel(58);
	}
	public void Level30()
	{
		_butSound.Play();
		Application.LoadLevel(60);
	}
	public void Level31()
	{
		_butSound.Play();
		Application.LoadLevel(62);
	}
	public void Level32()
	{
		_butSound.Play();
		Application.LoadLevel(64);
	}
	public void Level33()
	{
		_butSound.Play();
		Application.LoadLevel(66);
	}
	public void Level34()
	{
		_butSound.Play();
		Application.LoadLevel(68);
	}
	public void Level35()
	{
		_butSound.Play();
		Application.LoadLevel(70);
	}
	public void Level36()
	{
		_butSound.Play();
		Application.LoadLevel(72);
	}
	public void Level37()
	{
		_butSound.Play();
		Application.LoadLevel(74);
	}
	public void Level38()
	{
		_butSound.Play();
		Application.LoadLevel(76);
	}
	public void Level39()
	{
		_butSound.Play();
		Application.LoadLevel(78);
	}
	public void Level40()
	{
		_butSound.Play();
		// Highest index used, 80: the build settings need at least 81 scenes for this call to find
		// its target.
		Application.LoadLevel(80);
	}
}
