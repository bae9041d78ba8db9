/*
 * Shows the score from Scoreboard on the TextMesh named Score, padded to at least two digits.
 */
using UnityEngine;

public class Score : MonoBehaviour {

    public int PontuacaoDaJogada;
    public string PontuacaoDaJogadaString;
    public static bool Run;

    public static bool GameOver;

	// Use this for initialization
	void Start () {
        GameOver = false;
        Run = true;
        PontuacaoDaJogadaString = "0";
	}
	
	// Update is called once per frame
	void Update () {
		if(Run == true && GameOver == false) {
            
            PontuacaoDaJogada = Scoreboard.PontuacaoDaJogada;
            TextMesh Display = GameObject.Find("Score").GetComponent<TextMesh>();
            // The text written is the string built on the previous frame, so the display lags one
            // frame behind the score.
            Display.text = PontuacaoDaJogadaString;

            // -1 is the starting score and is shown as 00; for example 7 becomes 07 and 12 stays
            // 12.
            if (PontuacaoDaJogada == -1) {
                PontuacaoDaJogadaString = "00";
            }

            if (PontuacaoDaJogada >= 0 && PontuacaoDaJogada <= 9) {
                PontuacaoDaJogadaString = "0" + PontuacaoDaJogada.ToString();
            }

            if (PontuacaoDaJogada >= 10) {
                PontuacaoDaJogadaString = PontuacaoDaJogada.ToString();
            }
        }
	}
}
