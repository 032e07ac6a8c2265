using UnityEngine;
using UnityEngine.SceneManagement;

public class menu : MonoBehaviour {


    /*Cuando se pulse el botón de ir al menú principal
	*como el momento en el que carga el nivel es instantáneo, no ponemos lógica
	*/
    public void GoToMainMenu()
	{
		// Scenes load by name, so each must be listed in the build settings.
		Application.LoadLevel("menu_principal");
	}

	/*Cuando se pulse el botón de entrar a la escena de Camara AR*/
	public void GoToARCamera()
	{
		Application.LoadLevel("escenaNumeros10-19");
	}

    public void ExitApplication()
    {
        // Ignored when running in the editor.
        Application.Quit();
    }


}
