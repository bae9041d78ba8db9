using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Play button on the game-over screen; pressing and releasing it, by key or touch, reloads the
/// "Default" scene.
/// </summary>
public class GameOver_PlayBtn : MonoBehaviour {

    public bool Play;
    public Sprite PlayBtn;
    public Sprite PlayBtnPressionado;

    // Use this for initialization
    void Start () {
        Play = false;
    }
	
	// Update is called once per frame
	void Update () {
        //ESCAPE//
        if (Application.platform == RuntimePlatform.Android)
        {
            // On Android the back key quits the whole application from this screen, and the return
            // skips the rest of this frame.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.Quit();
                return;
            }
        }

        //DESKTOP//
        if (Input.GetKeyDown("p")) //aperto da tecla desktop
        {
            // The button is nudged down by 0.12 units and swapped to the pressed sprite, so
            // release must restore both.
            transform.position = new Vector3(-1.29f, -1.49f, 0f);// movimento do direito
            GetComponent<SpriteRenderer>().sprite = PlayBtnPressionado;
        }

        if (Input.GetKeyUp("p")) // desapertar tecla  direito
        {
            // The release restores the resting position and sprite, and only the release sets
            // Play, so a press alone never starts a game.
            transform.position = new Vector3(-1.29f, -1.37f, 0f); //volta tag até o lado central original
            GetComponent<SpriteRenderer>().sprite = PlayBtn;
            Play = true;
        }
        //FIM DESKTOP//

        //TOUCH

        for (int i = 0; i < Input.touches.Length; i++)
        {
            Touch touch = Input.touches[i];
            RaycastHit hit;
            // Touches are tested with a 3D raycast, so the button needs a 3D collider for a hit to
            // register.
            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);// Cria um ray atraves da camera e o ponto de touch e armazena na variavel ray
            if (Physics.Raycast(ray, out hit, 1000))//cria um objeto contendo as informaçoes do ray criado acima e ve se no final tem algum collider associado
            {

                // Only a touch whose ray lands on this object's collider changes the button state.
                if (hit.collider.gameObject == gameObject) // se a colisao criada pelo ray for no objeto deste script, executa este script
                {
                    switch (touch.phase)
                    {
                        case TouchPhase.Began:
                            transform.position = new Vector3(-1.29f, -1.49f, 0f);// movimento do direito
                            GetComponent<SpriteRenderer>().sprite = PlayBtnPressionado;
                            break;
                        // As with the key, only the end of a touch on the button starts the game.
                        case TouchPhase.Ended:
                            transform.position = new Vector3(-1.29f, -1.37f, 0f); //volta tag até o lado central original
                            GetComponent<SpriteRenderer>().sprite = PlayBtn;
                            Play = true;
                            break;
                        case TouchPhase.Moved:
                            Debug.Log("arrastou o dedo no objeto"); //arrastar o dedo no objeto
                            break;
                    }

                }

            }
            else
            {
                // Any touch that hits no collider at all resets the button to its resting look
                // without starting.
                transform.position = new Vector3(-1.29f, -1.37f, 0f); //volta tag até o lado central original
                GetComponent<SpriteRenderer>().sprite = PlayBtn;
            }

        }

        // Play is never cleared here, so once set the scene load is requested every frame until
        // the scene changes.
        if (Play)
        {
            SceneManager.LoadScene("Default");
        }
    }
}
