/*
 * Each frame, once the static Conta5 reaches 5, speeds up obstacles, water and side rocks together
 * and puts Conta5 back to 0.
 */
using UnityEngine;

public class AceleradorInteligente : MonoBehaviour
{
    public static int Conta5;
    public bool locker;
    // Use this for initialization
    void Start()
    {
        AceleradorInteligente.Conta5 = -1;
        locker = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (AceleradorInteligente.Conta5 >= 5)
        {
            ObstaculosEngine_DefLev.Velocidade += 0.625f;
            // Side-rock speed is negative, so subtracting makes it faster: -0.255 becomes -0.2775.
            PedrasLateral_DefLev.Velocidade -= 0.0225f;
            Agua_DefLev.Velocidade += 0.3125f;
            AceleradorInteligente.Conta5 = 0;
        }
    }
}
