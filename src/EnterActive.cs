using UnityEngine;
using System.Collections;

/// <summary>
/// On its first frame this object moves to the bullet's PortalPosition._vector and holds rb
/// kinematic. On a bullet hit its own box is off for 0.5 s, then ForceBullet.canJump re-arms
/// portal jumps.
/// </summary>
public class EnterActive : MonoBehaviour {
	//Positions
	public Transform _bullet;
	private Vector3 _vec;
	private Transform myTransform;
 	private int i;
	//Bullet
	public Rigidbody rb;

	public GameObject _explosion;//Activator Trigger

	public Vector3 _trans;//Position Activator Bullet

	public AudioSource _bulletEnterSound;//Sound for Enter in Bullet

	private BoxCollider _box;//Checker for is enter in in "Box" a bullet
	void Start () {
		myTransform = transform;
		_vec = _bullet.GetComponent<PortalPosition> ()._vector;
		_box = GetComponent<BoxCollider> ();
	}

	void OnTriggerEnter(Collider col){
		if (col.CompareTag ("Bullet")) {
			_explosion.SetActive (true);
			StartCoroutine (WaitForMe ());
			_trans = _bullet.GetComponent<PortalPosition>()._vector;
			_bulletEnterSound.Play ();
			_box.enabled = false;//Off our box
		}
	}

	IEnumerator WaitForMe ()
	{
		yield return new WaitForSeconds (0.5f);
		_explosion.SetActive (false);
		_box.enabled = true;
		ForceBullet.canJump = true;
	}

	void Update ()
	{
		if (i == 0) {
			myTransform.position = _vec;//Move position of Enter of Bullet
			rb.isKinematic = true;
			i = 1;
		}
	}
}
