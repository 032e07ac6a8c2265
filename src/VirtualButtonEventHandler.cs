/*
 * Switches between two child models when virtual buttons on the image target are pressed. Start
 * registers this handler with every VirtualButtonBehaviour among its children, then finds and
 * hides both models. OnButtonPressed matches the pressed button's name to show one model and hide
 * the other.
 */
using UnityEngine;
using Vuforia;

/// <summary>
/// Handler that provides access to OnButtonPressed and OnButtonReleased events
/// from the Virtual Buttons defined on an ImageTarget at run time.
/// </summary>
public class VirtualButtonEventHandler : MonoBehaviour, IVirtualButtonEventHandler
{
	GameObject model_1;
	GameObject model_2;

	GameObject icon1;
	GameObject icon2;

	GameObject btn_1;
	GameObject btn_2;

	void Start()
	{
		Debug.Log ("Entro al boton");
		VirtualButtonBehaviour[] virtualButtonBehaviours = GetComponentsInChildren<VirtualButtonBehaviour>();
		for (int i = 0; i < virtualButtonBehaviours.Length; ++i)
		{
			virtualButtonBehaviours[i].RegisterEventHandler(this);

			Debug.Log ("Registro los botones");
		}
		
		// Both children must exist under these names, or .gameObject throws and Start stops before
		// hiding them.
		model_2 =    transform.Find("modelo2").gameObject;
		model_1   = transform.Find("modelo1").gameObject;

		model_1.gameObject.SetActive(false);
		model_2.gameObject.SetActive(false);

		Debug.Log ("los desactivo 2");
	}

	public void OnButtonPressed(VirtualButtonAbstractBehaviour vb)
	{
		Debug.Log (vb.VirtualButtonName);
		Debug.Log ("Button pressed Entro al evento!");
		// Names other than the two cases fall through, leaving only the log lines above.
		switch(vb.VirtualButtonName) 
		{
			case "boton4":
			Debug.Log ("toco boton2");
			model_1.SetActive(false);
			model_2.SetActive(true);
			break;

		case "boton3":
			Debug.Log ("Tcooo boton 1");
			model_1.SetActive(true);
			model_2.SetActive(false);
			break;
		}
	}

	/// <summary>
	/// Releasing a button does not change which model is visible.
	/// </summary>
	public void OnButtonReleased(VirtualButtonAbstractBehaviour vb)
	{
		Debug.Log ("Button released!");
	}
}
