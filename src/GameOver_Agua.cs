using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// Scrolls the water down the game-over screen at a fixed 15 units per second and wraps it back to
/// the top once it leaves the bottom.
/// </summary>
public class GameOver_Agua : MonoBehaviour
{
    public bool Run;
    public float Position;
    public float Inicio = 7.7f;

    // Use this for initialization
    void Start()
    {
        Run = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Run)
        {
            transform.Translate(Vector2.down * Time.deltaTime * 15);
        }
        // The threshold sits just above the lower camera edge so the wrap happens before a gap
        // shows.
        if (transform.position.y <= -5.6f) //se a agua se posicionar fora da borda da camêra- minimo y = -5.73
        {

            transform.position = new Vector3(0, 7.7f, -0.2f);//volta pra parte de cima da patri
        }
    }
}
