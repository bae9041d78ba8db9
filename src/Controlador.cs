/*
 * Moves the player: while play runs it slides down to y 3.7, then bobs between 3.7 and 3.92, and
 * hops one lane when the static Direito or Esquerdo flag is raised. Its position is published in
 * static fields that PlayerClone reads. Stepping past an outer lane sets
 * DefaultLevel_Engine.GameOver, and once its own GameOver is set it rises off screen.
 */
using UnityEngine;

public class Controlador : MonoBehaviour {
	
	
	public static bool Run;
	public bool Comecou;
	public bool Emcima, Embaixo;

	public static float posicaoAtual_Y;
	public static float posicaoAtual_X;

	public static bool Esquerdo, Direito;
	public static bool GameOver;

	public static bool ColidiuPedraCentro, ColidiuPedraDireita, ColidiuPedraEsquerda;

	// Use this for initialization
	void Start () {
		GameOver = false;
		Run = true;
		Comecou = true;
		ColidiuPedraCentro = false;
		ColidiuPedraEsquerda = false;
		ColidiuPedraDireita = false;
	}
	
	// Update is called once per frame
	void Update () {

		if (GameOver == false && Run == true) {

            // Cached before any movement this frame, so lane hops keep the height the frame
            // started with.
            posicaoAtual_Y = transform.position.y;
			posicaoAtual_X = transform.position.x;

			if (Comecou == true) {

				// Entry descent at 2 units per second, snapped to exactly 3.7 so bobbing starts at
				// its lower bound and the stones may rise.
				if (transform.position.y >= 3.7f) {
					transform.Translate (Vector2.down * Time.deltaTime * 2f);
					if (transform.position.y <= 3.7f) {
						transform.position = new Vector3 (posicaoAtual_X, 3.7f, -0.36f);
						Embaixo = true;
						PedraCentro.PodeSubir = true;
						PedraDireita.PodeSubir = true;
						PedraEsquerda.PodeSubir = true;
						Comecou = false;
					}
				}
			}
			if (Embaixo == true) {
				if (transform.position.y >= 3.7f) {
					transform.Translate (Vector2.up * Time.deltaTime * 0.5f);
					if (transform.position.y >= 3.92f) {
						transform.position = new Vector3 (posicaoAtual_X, 3.92f, -0.36f);
						Emcima = true;
						Embaixo = false;
					}
				}
			}

			if (Emcima == true) {
				if (transform.position.y <= 3.92f) {	
					transform.Translate (Vector2.down * Time.deltaTime * 0.5f);
					if (transform.position.y <= 3.7f) {
						transform.position = new Vector3 (posicaoAtual_X, 3.7f, -0.36f);
						Embaixo = true;
						Emcima = false;
					}
				}
			}

			// x is only assigned the lane values -1.15, 0 and 1.15, so exact comparison holds;
			// clearing each flag after use stops a hop from being repeated by the next lane's
			// block in the same frame.
			if (transform.position.x == 0) {
				
				if (Direito == true) {
					transform.position = new Vector2 (1.15f, posicaoAtual_Y);
					Direito = false;
				}

				if (Esquerdo == true) {
					transform.position = new Vector2 (-1.15f, posicaoAtual_Y);
					Esquerdo = false;
				}
			}
				
			if (transform.position.x == -1.15f) {

						if (Direito == true) {
							transform.position = new Vector2 (0, posicaoAtual_Y);
							Direito = false;
						}

						// Stepping outward from an edge lane moves to -1.98 or 1.98 and ends the
						// game.
						if (Esquerdo == true) {
							transform.position = new Vector2 (-1.98f, posicaoAtual_Y);
							DefaultLevel_Engine.GameOver = true;
							Esquerdo = false;
						}

			}

			if (transform.position.x == 1.15f) {

						if (Direito == true) {
							transform.position = new Vector2 (1.98f, posicaoAtual_Y);
							DefaultLevel_Engine.GameOver = true;
							Direito = false;
						}

						if (Esquerdo == true) {
							transform.position = new Vector2 (0, posicaoAtual_Y);
							Esquerdo = false;
						}

			}
		}

		// Rises at the obstacle speed until above 7.7, with X frozen on the Rigidbody.
		if (GameOver == true) {

			if (transform.position.y <= 7.7f) {
				transform.Translate (Vector2.up * Time.deltaTime * ObstaculosEngine_DefLev.Velocidade);
				GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionX;
			}
		}
			
			
	}
	void OnCollisionEnter(Collision collision) {

		if (GameOver == false) {

        }
	}

}
