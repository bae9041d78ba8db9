using UnityEngine;

public class Menu_Agua : MonoBehaviour {

    public bool Run;
	public float Position;
    public float Inicio = 7.7f;

    // Use this for initialization
    void Start () {
        Run = true;
    }
	
	// Update is called once per frame
	void Update () {
		
		// Falls at 15 units/s regardless of frame rate.
		if(Run == true) {
           
            // Movimenta agua para baixo
            // Ativada no Start()
            transform.Translate(Vector2.down * Time.deltaTime * 15f);

        }

        // Quando ela sair da tela
        // Ela logo volta pra cima parecendo ser outra agua
            if (transform.position.y <= -5.6f) {
                // Wrapping from -5.6 back to 7.7 makes one sprite look like endless falling water.
                transform.position = new Vector3(0, 7.7f, -0.2f);

            }

    }
}
