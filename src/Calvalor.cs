using UnityEngine;

/// <summary>
/// Has no behaviour; attaching it only adds empty callbacks.
/// </summary>
public class Calvalor : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
