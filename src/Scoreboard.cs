/*
 * Holds the run's score and best score in static fields. Each time this object enters the band
 * from y 3.8 to 6 it scores once, also bumping Coin.ContadorMoeda and
 * AceleradorInteligente.Conta5, and the Emcima latch blocks further scoring until it drops back to
 * 3.8 or below. New bests are saved to PlayerPrefs under Best.
 */
using UnityEngine;

public class Scoreboard : MonoBehaviour {

    public static int PontuacaoDaJogada;
	public static bool Run;
	public bool Emcima;
    public static int MelhorPontuacao;
    public static bool GameOver;

    // Use this for initialization
    void Start () {
		Run = true;
        GameOver = false;
        // Starts at -1, which the score displays show as 00.
        PontuacaoDaJogada = -1;
        MelhorPontuacao = PlayerPrefs.GetInt("Best");
	}
	
	// Update is called once per frame
	void Update () {
		if (Run == true) {
            // Keys u, d, c and m add 1, 10, 100 and 1000 directly, even after game over.
            if (Input.GetKeyDown("u")) {
                PontuacaoDaJogada++;
            }

            if (Input.GetKeyDown("d")) {
                PontuacaoDaJogada = PontuacaoDaJogada + 10;
            }

            if (Input.GetKeyDown("c")) {
                PontuacaoDaJogada = PontuacaoDaJogada + 100;
            }

            if (Input.GetKeyDown("m")) {
                PontuacaoDaJogada = PontuacaoDaJogada + 1000;
            }

            if (GameOver == false) {
                if (Emcima == false) {
                    if (transform.position.y >= 3.8f) {
                        if (transform.position.y <= 6) {
                            PontuacaoDaJogada++;
                            Coin.ContadorMoeda++;
                            AceleradorInteligente.Conta5++;
                            Emcima = true;
                        }
                    }
                }

                if (transform.position.y <= 3.8f) {
                    Emcima = false;
                }
            }



            // Any new high is written at once; for example best 5 and score 6 saves 6.
            if (PontuacaoDaJogada >= MelhorPontuacao + 1) {

                MelhorPontuacao = PontuacaoDaJogada;
                PlayerPrefs.SetInt("Best", MelhorPontuacao);
              
            }
            
        }
	}

	
}
