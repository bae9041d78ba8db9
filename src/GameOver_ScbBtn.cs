using UnityEngine;

/// <summary>
/// Empty behaviour with no effect on its object.
/// </summary>
public class GameOver_ScbBtn : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
