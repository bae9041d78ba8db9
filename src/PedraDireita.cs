/*
 * Moves the right stone at x 1.2 up at the shared obstacle speed while PodeSubir is set, and flags
 * a collision and game over when it is live and Controlador.posicaoAtual_X is exactly 1.15 between
 * y 2.6 and 5. Past y 7 it wraps to y -6, with z -0.34 if live and 0.34 if not.
 */
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class PedraDireita : MonoBehaviour
{

    public float Velocidade;
    public static bool Ativa;
    public static bool Run;
    public static bool GameOver;
    public bool Cadeado;
    public static bool PodeSubir;

    // Use this for initialization
    void Start()
    {
        PodeSubir = false;
        Ativa = false;
        transform.position = new Vector3(1.2f, -5f, 0.34f);
        GameOver = false;
        Cadeado = false;
        Run = true;
        if (Velocidade <= 0)
        {
            Velocidade = 1f;
        }

    }


    // Update is called once per frame
    void Update()
    {
        if (Run)
        {
            // After game over the shared speed is no longer copied, so the local speed set below
            // holds.
            if (GameOver == false)
            {
                Velocidade = ObstaculosEngine_DefLev.Velocidade;
            }
            if (PodeSubir)
            {
                transform.Translate(Vector2.up * Time.deltaTime * Velocidade);
            }
            if (Ativa)
            {
                if (transform.position.y >= 2.6f)
                {
                    if (transform.position.y <= 5f && Controlador.posicaoAtual_X == 1.15f)
                    {
                        Controlador.ColidiuPedraDireita = true;
                        Debug.Log("GameOver");
                        DefaultLevel_Engine.GameOver = true;
                    }
                }
            }
            if (transform.position.y >= 7f)
            {
                if (Ativa)
                {
                    transform.position = new Vector3(1.2f, -6f, -0.34f);
                }
                else
                {
                    transform.position = new Vector3(1.2f, -6f, 0.34f);
                }

            }

            if (GameOver && Cadeado == false)
            {
                // Once PedraCentro has zeroed the shared speed, this stone runs at 12 to clear the
                // screen; from y 3 it reaches 6.5 in about 0.29 seconds.
                if (transform.position.y <= 6.5 && ObstaculosEngine_DefLev.Velocidade == 0)
                {
                    Velocidade = 12;
                }
                // At 6.5 it is parked at its start, stopped, and locked by Cadeado so this happens
                // once per scene.
                if (transform.position.y >= 6.5)
                {
                    transform.position = new Vector3(1.2f, -5f, 0.34f);
                    Velocidade = 0;
                    Cadeado = true;
                }

            }
        }
    }

    /// <summary>
    /// Any physics contact before game over also ends the round.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        if (GameOver == false)
        {
            DefaultLevel_Engine.GameOver = true;
        }
    }
}
