/*
 * Mirrors the player's height: until its GameOver flag is set it sits at x 0, z 1.8 and copies
 * Controlador.posicaoAtual_Y each frame, then it rises at the obstacle speed.
 */
using UnityEngine;

public class PlayerClone : MonoBehaviour {

    public static bool GameOver;
    public static float posicaoAtual_Y;

	// Use this for initialization
	void Start () {
        GameOver = false;
	}
	
	// Update is called once per frame
	void Update () {

        posicaoAtual_Y = transform.position.y;

        if (GameOver == false) {
            transform.position = new Vector3(0f, Controlador.posicaoAtual_Y, 1.8f);
        }

        if (GameOver == true) {
            transform.Translate(Vector2.up * Time.deltaTime * ObstaculosEngine_DefLev.Velocidade);
        }
    }
}
