/*
 * Scrolls this object's material texture vertically by adding the static Velocidade times frame
 * time to Offset each frame; Start sets -0.255, and AceleradorInteligente makes it more negative.
 */
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.SceneManagement;

public class PedrasLateral_DefLev : MonoBehaviour
{

    public bool Run;
    public bool Run2;
    public static float Velocidade = -0.2f;

    public float Offset;

    // Use this for initialization
    void Start()
    {
        Run = true;
        Velocidade = -0.255f;


    }

    // Update is called once per frame
    void Update()
    {
        if (Run)
        {
            Offset += Velocidade * Time.deltaTime;
            GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0, Offset);
        }
    }
}
