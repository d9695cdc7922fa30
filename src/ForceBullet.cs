/*
 * Moves the ball. It is pushed once in Start, teleports between paired portal triggers, and spawns
 * particles on field hits. On reaching a final portal it hides itself and updates the persistent
 * wall-bounce count that drives two achievements. FindGameObjectWithTag returns a single object,
 * so each partner tag needs exactly one holder; with none, partner is null and the jump throws.
 * The static _par tells ForceField where to place itself.
 */
using UnityEngine;

/// <summary>
/// Static canJump gates portal jumps. A jump sets it false, and leaving a portal trigger other than
/// the one it jumped from sets it true. This stops the landing portal from sending the ball straight back.
/// </summary>
public class ForceBullet : MonoBehaviour {
	public float _force;
	private Rigidbody rb;
	private Transform myTransform;
	private GameObject _jumpFrom;

	public static bool canJump = true;
	private int x;
	private Vector3 _vectorOP;
	private Vector3 _vectorOP1;

	public GameObject _shadow;

	public GameObject _particle;
	public GameObject _particle1;
	public Vector3 _vectorParticle;
	/// <summary>
	/// Set to 1 on any field hit; ForceField then stops following the ball and moves once to
	/// _vectorParticle.
	/// </summary>
	public static int _par;
	public AudioSource _zamykanie;

	//checker
	private int walls;

	/// <summary>
	/// Caching here means Start's AddForce, which runs after every Awake, already has the
	/// Rigidbody.
	/// </summary>
	void Awake ()
	{
		rb = GetComponent<Rigidbody> ();
		myTransform = transform;
	}

	void Start () {
		// A single push at spawn along RaycastTouch._vectorFire, scaled by _force.
		rb.AddForce (RaycastTouch._vectorFire * _force);
	}

	//Sctipt for particle when we have a collision
	void OnCollisionEnter(Collision col) {
		// A blue or red field hit records the hit point for ForceField and clears walls. Only a
		// wall touched after the last field hit or portal jump counts.
		if (col.gameObject.CompareTag ("Field")) {
			_particle.SetActive (true);
			_vectorParticle = myTransform.position;
			_par = 1;
			_zamykanie.Play ();
			walls = 0;
		}
		if (col.gameObject.CompareTag ("FieldRed")) {
			_particle1.SetActive (true);
			_vectorParticle = myTransform.position;
			_par = 1;
			_zamykanie.Play ();
			walls = 0;
		}
		//Logc for score
		if (col.gameObject.CompareTag ("WallForward")) {
			walls = 1;
		}
		if (col.gameObject.CompareTag ("WallRight")) {
			walls = 1;
		}
		if (col.gameObject.CompareTag ("WallBack")) {
			walls = 1;
		}
		if (col.gameObject.CompareTag ("WallLeft")) {
			walls = 1;
		}
	}

	//Logic for our final portals
	void OnTriggerEnter (Collider col)
	{
		// The trigger a jump starts from, whose exit must not reopen the lock.
		if (canJump == true) _jumpFrom = col.gameObject;
		if (col.CompareTag ("FinalPortal")) {	
			gameObject.SetActive (false);
			_shadow.SetActive (false);

			//Logic for score of Walls
			if (walls == 1) {
				// Example: with stored Walls at 4 and a wall hit this flight, the total becomes 5.
				PlayerPrefs.SetInt ("Walls", PlayerPrefs.GetInt ("Walls") + 1);
			}

			// Checked on every final-portal entry, so the achievement is reported again whenever
			// the stored total is exactly 5 or 10, not only when it first gets there.
			if (PlayerPrefs.GetInt ("Walls") == 5) {
				Social.ReportProgress ("YOUR_ACHIEVEMENT_ID_WALLS_5", 100.0f, (bool success) => {
					// handle success or failure
				});
			}
			if (PlayerPrefs.GetInt ("Walls") == 10) {
				Social.ReportProgress ("YOUR_ACHIEVEMENT_ID_WALLS_10", 100.0f, (bool success) => {
					// handle success or failure
				});
			}
		}

		// The ball lands on the partner and is pushed with force 900 along the partner's forward
		// axis. Setting canJump false makes the later portal checks in this call skip, and the
		// partner's own trigger entry cannot send the ball back.
		if (col.CompareTag ("OnePortal") && canJump == true) {
			var partner = GameObject.FindGameObjectWithTag ("OnePortal1");
			_vectorOP1 = partner.transform.position;
			myTransform.position = _vectorOP1;
			rb.isKinematic = true;
			
			if (rb.isKinematic == true) {
				rb.isKinematic = false;
				rb.AddForce (partner.transform.forward * 900);
			}
			walls = 0;
			canJump = false;
		}
		if (col.CompareTag ("OnePortal1") && canJump == true) {
			var partner = GameObject.FindGameObjectWithTag ("OnePortal");
			_vectorOP = partner.transform.position;
			myTransform.position = _vectorOP;
			rb.isKinematic = true;
			
			if (rb.isKinematic == true) {
				rb.isKinematic = false;
				rb.AddForce (partner.transform.forward * 900);
			}
			canJump = false;
			walls = 0;
		}
		if (col.CompareTag ("TwoPortal") && canJump == true) {
			var partner = GameObject.FindGameObjectWithTag ("TwoPortal1");
			myTransform.position = partner.transform.position;
			rb.isKinematic = true;
			
			if (rb.isKinematic == true) {
				rb.isKinematic = false;
				rb.AddForce (partner.transform.forward * 900);
			}
			walls = 0;
			canJump = false;
		}
		if (col.CompareTag ("TwoPortal1") && canJump == true) {
			var partner = GameObject.FindGameObjectWithTag ("TwoPortal");
			myTransform.position = partner.transform.position;
			rb.isKinematic = true;
			
			if (rb.isKinematic == true) {
				rb.isKinematic = false;
				rb.AddForce (partner.transform.forward * 900);
			}
			walls = 0;
			canJump = false;
		}
		if (col.CompareTag ("ThreePortal") && canJump == true) {
			var partner = GameObject.FindGameObjectWithTag ("ThreePortal1");
			myTransform.position = partner.transform.position;
			rb.isKinematic = true;
			
			if (rb.isKinematic == true) {
				rb.isKinematic = false;
				rb.AddForce (partner.transform.forward * 900);
			}
			walls = 0;
			canJump = false;
		}
		if (col.CompareTag ("ThreePortal1") && canJump == true) {
			var partner = GameObject.FindGameObjectWithTag ("ThreePortal");
			myTransform.position = partner.transform.position;
			rb.isKinematic = true;
			
			if (rb.isKinematic == true) {
				rb.isKinematic = false;
				rb.AddForce (partner.transform.forward * 900);
			}
			walls = 0;
			canJump = false;
		}
		// Unlike the other three pairs, this pair leaves walls unchanged, so a wall bounce before
		// the jump still counts.
		if (col.CompareTag ("FourPortal") && canJump == true) {
			var partner = GameObject.FindGameObjectWithTag ("FourPortal1");
			myTransform.position = partner.transform.position;
			rb.isKinematic = true;
			
			if (rb.isKinematic == true) {
				rb.isKinematic = false;
				rb.AddForce (partner.transform.forward * 900);
			}
			canJump = false;
		}
		if (col.CompareTag ("FourPortal1") && canJump == true) {
			var partner = GameObject.FindGameObjectWithTag ("FourPortal");
			myTransform.position = partner.transform.position;
			rb.isKinematic = true;
			
			if (rb.isKinematic == true) {
				rb.isKinematic = false;
				rb.AddForce (partner.transform.forward * 900);
			}
			canJump = false;
		}

		//Logic for Particle
		if (col.gameObject.CompareTag ("Field")) {
			_par = 1;
			_particle.SetActive (true);
			_vectorParticle = myTransform.position;
			_zamykanie.Play ();
			walls = 0;
		}
		if (col.gameObject.CompareTag ("FieldRed")) {
			_par = 1;
			_particle1.SetActive (true);
			_vectorParticle = myTransform.position;
			_zamykanie.Play ();
			walls = 0;
		}
	}

	void OnTriggerExit (Collider col)
	{
		// Leaving any portal trigger except the one the jump started from re-arms jumps. After a
		// jump from OnePortal, that means leaving OnePortal1 once the ball has landed.
		if ((col.CompareTag ("OnePortal") || col.CompareTag ("OnePortal1") || col.CompareTag ("TwoPortal") || 
			col.CompareTag ("TwoPortal1") || col.CompareTag ("ThreePortal") || col.CompareTag ("ThreePortal1") ||
			col.CompareTag ("FourPortal") || col.CompareTag ("FourPortal1")) && col.gameObject != _jumpFrom) {
			canJump = true;
			print ("exit ");
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
