using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// Left-hand control: the "z" key or a touch on this object sets Controlador.Esquerdo, which asks
/// Controlador for one lane move left.
/// </summary>
public class LadoEsquerdo : MonoBehaviour
{
    public static bool Esquerdo;
    public static bool Run;
    public static bool GameOver;
    // Use this for initialization
    void Start()
    {
        // Static flags reset each scene start so a previous game over does not block input.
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
            if (Input.GetKeyDown("z")) //aperto da tecla desktop
            {
                Controlador.Esquerdo = true;
            }

            if (Input.GetKeyUp("z")) // desapertar tecla  esquerdo
            {
                Controlador.Esquerdo = false;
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
                    // Only touches landing on this object's collider count.
                    if (hit.collider.gameObject == gameObject) // se a colisao criada pelo ray for no objeto deste script, executa este script
                    {
                        Debug.Log("Colidiu com Esuerdo");
                        switch (touch.phase)
                        {

                            case TouchPhase.Began:
                                Controlador.Esquerdo = true;
                                Debug.Log("Esquerdo");
                                break;
                            // Ended clears a request that is not used yet; Controlador clears it
                            // itself once it has moved.
                            case TouchPhase.Ended:
                                Controlador.Esquerdo = false;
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
