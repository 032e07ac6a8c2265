/*
 * Quits the application when the back key is released on Android.
 */
using UnityEngine;

public class Salir : MonoBehaviour
{
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {

            // GetKeyUp is true only on the frame the key is released.
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                Application.Quit();
            }
        }
    }


}
