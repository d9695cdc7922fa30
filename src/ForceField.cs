using UnityEngine;

public class ForceField : MonoBehaviour {
	//Target for position our bullet
	public Transform _spehre;
	//My position
	private Transform myTransform;
	//for single program
	private int i;
	void Awake ()
	{
		myTransform = transform;
	}

	/// <summary>
	/// While ForceBullet._par is 0 the field follows the sphere. Once it turns 1, the field snaps
	/// one time to the recorded hit point.
	/// </summary>
	void Update ()
	{
		//if our bullet in a air
		if (ForceBullet._par == 0) {
			myTransform.position = _spehre.transform.position;
		}
		//if our bullet in a collistion with "Field"
		if (ForceBullet._par == 1 && i ==0) {
			myTransform.position = _spehre.GetComponent<ForceBullet> ()._vectorParticle;
			i = 1;
		}
	}
}
