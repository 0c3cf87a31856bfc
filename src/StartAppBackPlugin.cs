/*
 * Quits the application when Escape, Android's back key in Unity, is released.
 */
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour
{


    void Start()
    {
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            exit();
        }
    }

    void exit()
    {
        Application.Quit();
    }
}
