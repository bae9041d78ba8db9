using UnityEngine;

/// <summary>
/// Same as the best score display but writes to the "BestScoreBackground" text object.
/// </summary>
public class GameOver_BestScoreBg : MonoBehaviour {
    public int MelhorPontuacao;
    public string MelhorPontuacaoString;
    // Use this for initialization
    void Start () {
        MelhorPontuacao = Scoreboard.MelhorPontuacao;
    }
	
	// Update is called once per frame
	void Update () {
        // Reread every frame so both best-score texts stay in step.
        MelhorPontuacao = Scoreboard.MelhorPontuacao;
        // Single digits are padded, for example 3 becomes "03"; negative values keep the last
        // string.
        if (MelhorPontuacao >= 0 && MelhorPontuacao <= 9)
        {
            MelhorPontuacaoString = "0" + MelhorPontuacao.ToString();
        }
        if (MelhorPontuacao >= 10)
        {
            MelhorPontuacaoString = MelhorPontuacao.ToString();
        }
        // Looked up by name every frame; renaming the object breaks this.
        TextMesh TextmeshMelhorPontuacao = GameObject.Find("BestScoreBackground").GetComponent<TextMesh>();//Pega o componente da scene pelo nome
        TextmeshMelhorPontuacao.text = MelhorPontuacaoString; //atribui o texto no componente

    }
}
