/*
 * Runs the round's flow: before game over it starts the scoreboard on the frame
 * PedraCentro.ContaVez is 1; once GameOver is set it copies that flag every frame to the player,
 * controls, scoreboard and stones, and it loads the GameOver scene once TrocaDeCena is set.
 */
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
public class DefaultLevel_Engine : MonoBehaviour
{

    public static bool GameOver;
    public bool Run;
    public static bool TrocaDeCena;

    // Use this for initialization
    void Start()
    {
        Run = true;
        // Both flags are static and persist across scene loads, so they must be cleared here or a
        // reloaded round would end at once.
        GameOver = false;
        TrocaDeCena = false;

    }

    // Update is called once per frame
    void Update()
    {

        if (GameOver == false)
        {
            if (Run)
            {
                if (PedraCentro.ContaVez == 1)
                {
                    Scoreboard.Run = true;

                }
            }
        }




        if(GameOver)
        {
            PlayerClone.GameOver = true;
            Scoreboard.GameOver = true;
            Controlador.GameOver = true;
            LadoDireito.GameOver = true;
            LadoEsquerdo.GameOver = true;
            PedraCentro.GameOver = true;
            PedraEsquerda.GameOver = true;
            PedraDireita.GameOver = true;
        }

        if(TrocaDeCena == true)
        {
          SceneManager.LoadScene("GameOver");
        }
    }
}
