/*
 * Moves the centre stone up at the shared obstacle speed while PodeSubir is set, and ends the
 * round when it is live and Controlador.posicaoAtual_X is exactly 0 as it passes y 2.6 to 5. Past
 * y 7 it wraps to y -6, with z -0.34 when live and 0.34 when not. After game over, reaching y 6.5
 * zeroes the shared speed and asks DefaultLevel_Engine to load the GameOver scene.
 */
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class PedraCentro : MonoBehaviour
{

    public float Velocidade;
    public static bool Ativa;
    public static bool Run;
    public static int ContaVez; // reseta a contagem a cada cena aberta
    public static bool GameOver;
    public bool Cadeado;
    public static bool PodeSubir;



    // Use this for initialization
    void Start()
    {
        PodeSubir = false;
        Ativa = false;
        transform.position = new Vector3(0f, -5f, 0.34f);
        GameOver = false;
        Cadeado = false;
        Run = true;
        ContaVez = 0;

        if (Velocidade <= 0)
        {
            Velocidade = 0.01f;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(Run)
        {

        // Copied even after game over, so the zero set below also stops this stone.
        Velocidade = ObstaculosEngine_DefLev.Velocidade;

        if (PodeSubir)
        {
            transform.Translate(Vector2.up * Time.deltaTime * Velocidade);
        }
        if (Ativa)
        {
            Debug.Log("Centro Ativa");
            if (transform.position.y >= 2.6f)
            {
                if (transform.position.y <= 5f && Controlador.posicaoAtual_X == 0)
                {

                    Controlador.ColidiuPedraCentro = true;
                    Debug.Log("GameOver");
                    DefaultLevel_Engine.GameOver = true;

                }
            }
        }
        if (transform.position.y >= 7f)
        {
            if (Ativa)
            {
                transform.position = new Vector3(0f, -6f, -0.34f);
            }
            else
            {
                transform.position = new Vector3(0f, -6f, 0.34f);
            }
        }

        if(transform.position.y >=6.5)
            {
                // Counts frames, not passes: it goes up on each frame at or above 6.5, and
                // DefaultLevel_Engine starts the scoreboard only on the frame it equals 1.
                ContaVez++;
            }

        if (GameOver)
        {
            if (transform.position.y >= 6.5 && Cadeado == false)
            {
                // Cadeado lets this run once; PedraDireita and PedraEsquerda wait for this zero
                // speed before their fast run-out.
                ObstaculosEngine_DefLev.Velocidade = 0f;
                transform.position = new Vector3(0f, -5f, 0.34f);
                DefaultLevel_Engine.TrocaDeCena = true;
                Debug.Log("Troca de Cena");
                Cadeado = true;
            }
        }



        }
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (GameOver == false)
        {
            DefaultLevel_Engine.GameOver = true;
        }

    }
}
