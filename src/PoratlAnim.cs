/*
 * Copies the static PortalEnter.enter flag into the Animator bool EnBul every frame.
 */
using UnityEngine;

public class PoratlAnim : MonoBehaviour 
{
	Animator _anim;

	void Start () 
	{
		_anim = GetComponent<Animator> ();
	}
		
	void Update () 
	{
		_anim.SetBool ("EnBul",PortalEnter.enter);
	}
}
