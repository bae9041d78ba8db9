using UnityEngine;

/// <summary>
/// Shows the score of the last run on the "Score" text object, padded to at least two digits.
/// </summary>
public class GameOver_Score : MonoBehaviour
{
    public int PontuacaoDaJogada;
    public string PontuacaoDaJogadaString;
    // Use this for initialization
    void Start()
    {
        PontuacaoDaJogada = Scoreboard.PontuacaoDaJogada;
    }

    // Update is called once per frame
    void Update()
    {

        // Reread every frame from the static scoreboard value.
        PontuacaoDaJogada = Scoreboard.PontuacaoDaJogada;
        // A single digit gets a leading zero, for example 5 becomes "05"; negative scores keep the
        // previous text.
        if (PontuacaoDaJogada >= 0 && PontuacaoDaJogada <= 9)
        {
            PontuacaoDaJogadaString = "0" + PontuacaoDaJogada.ToString();
        }
        if (PontuacaoDaJogada >= 10)
        {
            PontuacaoDaJogadaString = PontuacaoDaJogada.ToString();
        }
        // Found by name every frame; a missing object throws here.
        TextMesh TextmeshPontuacaoDaJogada = GameObject.Find("Score").GetComponent<TextMesh>();//Pega o componente da scene pelo nome
        TextmeshPontuacaoDaJogada.text = PontuacaoDaJogadaString; //atribui o texto no componente
    }
}
