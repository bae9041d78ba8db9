/*
 * Chooses which stones are live for each pass. While this object is between y 5.1 and 6.1, every
 * frame draws a new number from 0 to 30 and maps it through fixed one-unit bands to the static
 * Ativa flags of PedraCentro, PedraEsquerda and PedraDireita. The draw from the last frame in that
 * window stays in force until the next visit. It also holds the static obstacle speed that the
 * stone scripts read.
 */
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class ObstaculosEngine_DefLev : MonoBehaviour
{
    /// <summary>
    /// Holds the last draw; it starts at 0, and anything below 1 matches no band, so the flags keep
    /// whatever they held before.
    /// </summary>
    public float Aleatorio;
    public static bool Run;
    /// <summary>
    /// Shared upward speed in units per second: the stones copy it each frame,
    /// AceleradorInteligente adds 0.625 per step, and PedraCentro sets it to 0 after a game over.
    /// </summary>
    public static float Velocidade;

    // Use this for initialization
    void Start()
    {
        // Run is static, so it is turned back on in every new scene; when false, Update leaves
        // Aleatorio and all flags untouched.
        Run = true;
        // Only a speed of zero or less is reset to 7.5. After a game over PedraCentro leaves it at
        // 0, so the next round starts at 7.5; a positive speed left in the static field is kept.
        if (Velocidade <= 0f)
        {
            Velocidade = 7.5f;
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (Run)
        {
            if (transform.position.y >= 5.1f)//se a patri estiver na parte de cima da tela, procura novo numero aleatorio
            {
                // Both bounds hold only inside a one-unit window, so the number is redrawn every
                // frame there and the flags can change each frame until the object passes 6.1.
                if (transform.position.y <= 6.1f)//repete procura de numero ate a patri esteja totalmente fora da tela
                {
                    // Unity's float Random.Range includes both ends, so exactly 30 can be drawn,
                    // as can values below 1.
                    Aleatorio = Random.Range(0f, 30f);
                }
            }
            // Always true, as draws start at 0; the band checks below are separate ifs, but their
            // half-open ranges never overlap, so at most one runs per frame.
            if (Aleatorio >= 0)
            {
                // From 1 to 25 the bands repeat six patterns in turn: centre, left, right, centre
                // and left, left and right, centre and right; from 25 on only the three two-lane
                // patterns repeat. For example 14.3 falls in 14 to 15, which is left only.
                if (Aleatorio >= 1 && Aleatorio < 2)
                {
                    // Each branch writes all three flags, because the static Ativa fields keep the
                    // previous pattern; the stones read them to test the player's lane and to pick
                    // their z when wrapping.
                    PedraCentro.Ativa = true;
                    PedraEsquerda.Ativa = false;
                    PedraDireita.Ativa = false;
                }
                if (Aleatorio >= 2 && Aleatorio < 3)
                {
                    PedraCentro.Ativa = false;
                    PedraEsquerda.Ativa = true;
                    PedraDireita.Ativa = false;

                }
                if (Aleatorio >= 3 && Aleatorio < 4)
                {
                    PedraCentro.Ativa = false;
                    PedraEsquerda.Ativa = false;
                    PedraDireita.Ativa = true;

                }
                // No branch sets all three flags, so every pattern leaves at least one lane open.
                if (Aleatorio >= 4 && Aleatorio < 5)
                {
                    PedraCentro.Ativa = true;
                    PedraEsquerda.Ativa = true;
                    PedraDireita.Ativa = false;

                }
                if (Aleatorio >= 5 && Aleatorio < 6)
                {
                    PedraCentro.Ativa = false;
                    PedraEsquerda.Ativa = true;
                    PedraDireita.Ativa = true;

                }
                if (Aleatorio >= 6 && Aleatorio < 7)
                {
                    PedraCentro.Ativa = true;
                    PedraEsquerda.Ativa = false;
                    PedraDireita.Ativa = true;

                }
                // The six patterns start again here in the same order, so 1 to 7, 7 to 13, 13 to
                // 19 and 19 to 25 each hold one full cycle.
                if (Aleatorio >= 7 && Aleatorio < 8)
                {
                    PedraCentro.Ativa = true;
                    PedraEsquerda.Ativa = false;
                    PedraDireita.Ativa = false;

                }
                if (Aleatorio >= 8 && Aleatorio < 9)
                {
                    PedraCentro.Ativa = false;
                    PedraEsquerda.Ativa = true;
                    PedraDireita.Ativa = false;

                }
                if (Aleatorio >= 9 && Aleatorio < 10)
                {
                    PedraCentro.Ativa = false;
                    PedraEsquerda.Ativa = false;
                    PedraDireita.Ativa = true;

                }
                if (Aleatorio >= 10 && Aleatorio < 11)
                {
                    PedraCentro.Ativa = true;
                    PedraEsquerda.Ativa = true;
                    PedraDireita.Ativa = false;

                }
                if (Aleatorio >= 11 && Aleatorio < 12)
                {
                    PedraCentro.Ativa = false;
                    PedraEsquerda.Ativa = true;
                    PedraDireita.Ativa = true;

                }
                if (Aleatorio >= 12 && Aleatorio < 13)
                {
                    PedraCentro.Ativa = true;
                    PedraEsquerda.Ativa = false;
                    PedraDireita.Ativa = true;

                }
                if (Aleatorio >= 13 && Aleatorio < 14)
                {
                    PedraCentro.Ativa = true;
                    PedraEsquerda.Ativa = false;
                    PedraDireita.Ativa = false;

                }
                if (Aleatorio >= 14 && Aleatorio < 15)
                {
                    PedraCentro.Ativa = false;
                    PedraEsquerda.Ativa = true;
                    PedraDireita.Ativa = false;

                }
                if (Aleatorio >= 15 && Aleatorio < 16)
                {
                    PedraCentro.Ativa = false;
                    PedraEsquerda.Ativa = false;
                    PedraDireita.Ativa = true;

                }
                if (Aleatorio >= 16 && Aleatorio < 17)
                {
                    PedraCentro.Ativa = true;
                    PedraEsquerda.Ativa = true;
                    PedraDireita.Ativa = false;

                }
                if (Aleatorio >= 17 && Aleatorio < 18)
                {
                    PedraCentro.Ativa = false;
                    PedraEsquerda.Ativa = true;
                    PedraDireita.Ativa = true;

                }
                if (Aleatorio >= 18 && Aleatorio < 19)
                {
                    PedraCentro.Ativa = true;
                    PedraEsquerda.Ativa = false;
                    PedraDireita.Ativa = true;

                }
                if (Aleatorio >= 19 && Aleatorio < 20)
                {
                    PedraCentro.Ativa = true;
                    PedraEsquerda.Ativa = false;
                    PedraDireita.Ativa = false;

                }
                if (Aleatorio >= 20 && Aleatorio < 21)
                {
                    PedraCentro.Ativa = false;
                    PedraEsquerda.Ativa = true;
                    PedraDireita.Ativa = false;

                }
                if (Aleatorio >= 21 && Aleatorio < 22)
                {
                    PedraCentro.Ativa = false;
                    PedraEsquerda.Ativa = false;
                    PedraDireita.Ativa = true;

                }
                if (Aleatorio >= 22 && Aleatorio < 23)
                {
                    PedraCentro.Ativa = true;
                    PedraEsquerda.Ativa = true;
                    PedraDireita.Ativa = false;

                }
                if (Aleatorio >= 23 && Aleatorio < 24)
                {
                    PedraCentro.Ativa = false;
                    PedraEsquerda.Ativa = true;
                    PedraDireita.Ativa = true;

                }
                if (Aleatorio >= 24 && Aleatorio < 25)
                {
                    PedraCentro.Ativa = true;
                    PedraEsquerda.Ativa = false;
                    PedraDireita.Ativa = true;

                }
                // Worked share over the 30 units: single stones cover 12, two-stone patterns 17
                // plus the point 30, and 0 to 1 changes nothing, so about 57 percent of draws
                // block two lanes.
                if (Aleatorio >= 25 && Aleatorio < 26)
                {
                    PedraCentro.Ativa = true;
                    PedraEsquerda.Ativa = true;
                    PedraDireita.Ativa = false;

                }
                if (Aleatorio >= 26 && Aleatorio < 27)
                {
                    PedraCentro.Ativa = false;
                    PedraEsquerda.Ativa = true;
                    PedraDireita.Ativa = true;

                }
                if (Aleatorio >= 27 && Aleatorio < 28)
                {
                    PedraCentro.Ativa = true;
                    PedraEsquerda.Ativa = false;
                    PedraDireita.Ativa = true;

                }
                if (Aleatorio >= 28 && Aleatorio < 29)
                {
                    PedraCentro.Ativa = true;
                    PedraEsquerda.Ativa = true;
                    PedraDireita.Ativa = false;

                }
                if (Aleatorio >= 29 && Aleatorio < 30)
                {
                    PedraCentro.Ativa = false;
                    PedraEsquerda.Ativa = true;
                    PedraDireita.Ativa = true;

                }
                // Exactly 30 needs its own branch because every band above excludes its upper end;
                // it gives centre and right.
                if (Aleatorio == 30)
                {
                    PedraCentro.Ativa = true;
                    PedraEsquerda.Ativa = false;
                    PedraDireita.Ativa = true;

                }


            }




        }
    }
}
