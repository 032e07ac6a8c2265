/*
 * Exposes keluar as a public method that quits the running application.
 */
using UnityEngine;
using UnityEngine.UI;

public class BotonSalir : MonoBehaviour 
{
	public Canvas start;
	public Button exit;

	public void keluar()
	{
		Application.Quit ();
	}

}
