using UnityEngine;

/// <summary>
/// Shows the best score on the "BestScore" text object, padded to at least two digits.
/// </summary>
public class GameOver_BestScore : MonoBehaviour {
    public int MelhorPontuacao;
    public string MelhorPontuacaoString;
    // Use this for initialization
    void Start () {
        MelhorPontuacao = Scoreboard.MelhorPontuacao;
    }
	
	// Update is called once per frame
	void Update () {

        // The value is reread every frame, so later changes to the stored best score still appear.
        MelhorPontuacao = Scoreboard.MelhorPontuacao;
        // A single digit gets a leading zero, for example 7 becomes "07"; negative values leave
        // the previous text unchanged.
        if (MelhorPontuacao >= 0 && MelhorPontuacao <= 9)
        {
            MelhorPontuacaoString = "0" + MelhorPontuacao.ToString();
        }
        if (MelhorPontuacao >= 10)
        {
            MelhorPontuacaoString = MelhorPontuacao.ToString();
        }
        // Looked up by name every frame; if the object is missing or renamed this throws.
        TextMesh TextmeshMelhorPontuacao = GameObject.Find("BestScore").GetComponent<TextMesh>();//Pega o componente da scene pelo nome
        TextmeshMelhorPontuacao.text = MelhorPontuacaoString; //atribui o texto no componente
    }
}
