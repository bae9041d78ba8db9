/*
 * Returns to the Menu scene on the m key, or on Escape, the Android back button, when running on
 * Android.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour
{
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown("m"))
        {
            SceneManager.LoadScene("Menu");
        }

        //ESCAPE//
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                SceneManager.LoadScene("Menu");
            }
        }
    }
}
