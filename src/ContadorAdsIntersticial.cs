using UnityEngine;

/// <summary>
/// Counts how many times an object with this script starts, across scene loads, through static
/// fields.
/// </summary>
public class ContadorAdsIntersticial : MonoBehaviour
{
    public static int Counter;
    public static bool Reset;
    // Use this for initialization
    void Start()
    {
        ContadorAdsIntersticial.Counter++;
        // The count is bumped before the reset check, so a pending reset leaves the counter at
        // zero, not one.
        if (Reset)
        {
            ContadorAdsIntersticial.Counter = 0;
            ContadorAdsIntersticial.Reset = false;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
