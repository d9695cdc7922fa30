using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Both methods are empty, so attaching this component has no effect.
/// </summary>
public class LogicScore : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
