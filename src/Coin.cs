using UnityEngine;
using UnityEngine.Assertions;

/// <summary>
/// Holds a static coin count that wraps back to zero on reaching 5.
/// </summary>
public class Coin : MonoBehaviour {

	public static int ContadorMoeda;

	// Use this for initialization
	void Start () {
		ContadorMoeda = 0;
	}
	
	// Update is called once per frame
	void Update () {

		// The count never stays at 5 or more past one frame.
		if(ContadorMoeda >=5)
		{
			ContadorMoeda = 0;
		}


	}
}
