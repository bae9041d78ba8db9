using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// Scrolls the water down during play at a shared static speed and wraps it back to the top.
/// </summary>
public class Agua_DefLev : MonoBehaviour
{
    public bool Run;
    public static float Velocidade;
    public float Inicio = 0.7f;

    // Use this for initialization
    void Start()
    {
        Run = true;
        // Static speed survives scene reloads, so the default 3.75 is set on every start to undo
        // the last round's speed-ups.
        Velocidade = 3.75f;
    }

    // Update is called once per frame
    void Update()
    {
        if (Run)
        {
            transform.Translate(Vector2.down * Time.deltaTime * Velocidade);
        }
        // Wrap threshold sits just above the lower camera edge.
        if (transform.position.y <= -5.6f) //se a agua se posicionar fora da borda da camêra- minimo y = -5.73
        {

            transform.position = new Vector3(0, 7.7f, -0.2f);//volta pra parte de cima da patri
        }
    }
}
