using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// Right-hand control: the "x" key or a touch on this object sets Controlador.Direito, which asks
/// Controlador for one lane move right.
/// </summary>
public class LadoDireito : MonoBehaviour
{
    public static bool Direito;
    public static bool Run;
    public static bool GameOver;
    // Use this for initialization
    void Start()
    {
        // Static flags are reset on every scene start, otherwise a previous game over would lock
        // input.
        Run = true;
        GameOver = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Input is ignored once the game is over.
        if (Run && GameOver == false)
        {
            //DESKTOP//
            if (Input.GetKeyDown("x")) //aperto da tecla desktop
            {
                Controlador.Direito = true;
            }

            // Releasing the key clears a request that Controlador has not used yet; Controlador
            // clears it itself once it has moved.
            if (Input.GetKeyUp("x")) // desapertar tecla  direito
            {
                Controlador.Direito = false;
            }
            //FIM DESKTOP//

            //TOUCH

            for (int i = 0; i < Input.touches.Length; i++)
            {
                Touch touch = Input.touches[i];
                RaycastHit hit;
                // Needs a 3D collider on this object for the ray to hit it.
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);// Cria um ray atraves da camera e o ponto de touch e armazena na variavel ray
                if (Physics.Raycast(ray, out hit, 1000))//cria um objeto contendo as informaçoes do ray criado acima e ve se no final tem algum collider associado
                {
                    Debug.Log("Colidiu com algo");
                    // Only touches landing on this object's collider count.
                    if (hit.collider.gameObject == gameObject) // se a colisao criada pelo ray for no objeto deste script, executa este script
                    {
                        Debug.Log("Colidiu com Direito");
                        switch (touch.phase)
                        {
                            case TouchPhase.Began:
                                Controlador.Direito = true;
                                Debug.Log("Direito ativo");
                                break;
                            // Ended clears a request that is not used yet; a touch that slides
                            // off has already made its one move.
                            case TouchPhase.Ended:
                                Controlador.Direito = false;
                                break;
                            case TouchPhase.Moved:
                                break;
                        }
                    }
                }
            }
        }
    }
}
