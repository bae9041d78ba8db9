using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu_PlayBtn : MonoBehaviour {

    public bool Play;
	public Sprite PlayBtn, PlayBtnPressionado;

	// Use this for initialization
	void Start () {
        Play = false;
    }
	
	// Update is called once per frame
	void Update () {

		// multiplataform action on button Back (Android)
		if(Application.platform == RuntimePlatform.Android)
		if(Input.GetKeyDown(KeyCode.Escape))
			{
				// On Android, Back quits, and return skips the rest of the frame.
				Application.Quit ();
				return;
			}
		// End multyplataformask action on button back

        if (Input.GetKeyDown("p")) {

			// Pressed state drops the button 0.11 units and swaps the sprite; release restores
			// both.
			transform.position = new Vector3(0, -2f, -0.75f);
			GetComponent<SpriteRenderer>().sprite = PlayBtnPressionado;
        }
        if (Input.GetKeyUp("p")) {
			transform.position = new Vector3(0, -1.89f, -0.75f);
			GetComponent<SpriteRenderer>().sprite = PlayBtn;
			Play = true;
        }
       
		// receive click event

		foreach (Touch touch in Input.touches) {

			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (touch.position);
			// Only a touch whose ray hits this button's collider within 1000 units counts.
			if (Physics.Raycast (ray, out hit, 1000f)) {
				if (hit.collider.gameObject == gameObject) {
                       
					switch (touch.phase){
						case TouchPhase.Began:
							//diminui objeto
							transform.position = new Vector3(0, -2f, -0.75f);
							GetComponent<SpriteRenderer>().sprite = PlayBtnPressionado;
							break;
						case TouchPhase.Moved:
							//arrastou o dedo
							Debug.Log("arrastou o dedo no objeto");
							break;
						// Releasing a touch on the button starts the game.
						case TouchPhase.Ended:
							//voltou ao normal
							transform.position = new Vector3(0, -1.89f, -0.75f);
							GetComponent<SpriteRenderer>().sprite = PlayBtn;
							Play = true;
							break;
						} 
					
				} 
			}
			else{
				// A touch off the button restores the look but leaves Play as it is.
				transform.position = new Vector3(0, -1.89f, -0.75f);
				GetComponent<SpriteRenderer>().sprite = PlayBtn;
			}
		} 

		// End receive click event

		if(Play == true) {
            
            // Loads the "Default" scene once Play is set, by key or touch.
            SceneManager.LoadScene("Default");
            
        }

	}

}
