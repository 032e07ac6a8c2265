using UnityEngine;

/// <summary>
/// Unity reports the Android back key as Escape; each press reloads menu_principal.
/// </summary>
public class backPress : MonoBehaviour {

	// Update is called once per frame
	void Update () 
	{
		//Si se pulsa el botón del móvil Androoid
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			//Se carga el nivel inicial (indicado en el FC con el nombre del nivel)
			Application.LoadLevel("menu_principal");
		}
	
	}
}
