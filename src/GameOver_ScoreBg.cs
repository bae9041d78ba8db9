using UnityEngine;

/// <summary>
/// Same as the score display but writes to the "ScoreBackground" text object.
/// </summary>
public class GameOver_ScoreBg : MonoBehaviour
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
        // Reread every frame so both score texts match.
        PontuacaoDaJogada = Scoreboard.PontuacaoDaJogada;
        // Single digits are padded, for example 9 becomes "09"; negative values leave the string
        // as it was.
        if (PontuacaoDaJogada >= 0 && PontuacaoDaJogada <= 9)
        {
            PontuacaoDaJogadaString = "0" + PontuacaoDaJogada.ToString();
        }
        if (PontuacaoDaJogada >= 10)
        {
            PontuacaoDaJogadaString = PontuacaoDaJogada.ToString();
        }
        // Looked up by name every frame; renaming this object breaks the display.
        TextMesh TextmeshPontuacaoDaJogada = GameObject.Find("ScoreBackground").GetComponent<TextMesh>();//Pega o componente da scene pelo nome
        TextmeshPontuacaoDaJogada.text = PontuacaoDaJogadaString; //atribui o texto no componente

    }
}
