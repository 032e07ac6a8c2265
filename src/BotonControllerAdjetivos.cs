using UnityEngine;

/// <summary>
/// Shows five buttons while the marker is detected or tracked; each button shows one child model
/// and hides the other four.
/// </summary>
public class BotonControllerAdjetivos : MonoBehaviour, Vuforia.ITrackableEventHandler
{
	private GameObject model_Bonito;
	private GameObject model_Feo;
    private GameObject model_Pequeno;
    private GameObject model_Sucio;
    private GameObject model_Grande;
   
    private Vuforia.TrackableBehaviour mTrackableBehaviour;
	private bool mShowGUIButton = false;
	
	// Posición y tamaño para el botón o el texto en pantalla
	private Rect mLabel;
	/// <summary>
	/// Evaluated once in Start with the screen size at that moment. The x is 10 for any width;
	/// rows are 70 px apart, leaving 40 px between 30 px buttons.
	/// </summary>
	private Rect mButtonNumeroBonito;
	private Rect mButtonNumeroFeo;
	
	private Rect mButtonNumeroPequeno;
	private Rect mButtonNumeroSucio;
	
	private Rect mButtonNumeroGrande;

	void Start () 
	{
		mLabel = new Rect(Screen.width/2 - 150, 30, 300, 30);
		mButtonNumeroBonito = new Rect(Screen.width - (Screen.width-10), 30, 150, 30);
		mButtonNumeroFeo = new Rect(Screen.width - (Screen.width - 10), 100, 150, 30);
		mButtonNumeroPequeno = new Rect(Screen.width - (Screen.width - 10), 170, 150, 30);
		mButtonNumeroSucio = new Rect(Screen.width - (Screen.width - 10), 240, 150, 30);
		mButtonNumeroGrande = new Rect(Screen.width - (Screen.width - 10), 310, 150, 30);
		// inicialización boiler plate code para obtener la posición del objeto sobre el Marker
		mTrackableBehaviour = GetComponent<Vuforia.TrackableBehaviour>();
		// Without a TrackableBehaviour here the flag never becomes true, so no buttons appear.
		if (mTrackableBehaviour)
		{
			mTrackableBehaviour.RegisterTrackableEventHandler(this);
		}
		
		// A missing child makes .gameObject throw, which stops Start before the models are hidden.
		model_Bonito = transform.Find("bonito").gameObject;
		model_Feo = transform.Find("feo").gameObject;
        model_Pequeno = transform.Find("pequeno").gameObject;
        model_Sucio = transform.Find("sucio").gameObject;
        model_Grande = transform.Find("grande").gameObject;
		
		//comentar esta linea denominada desactivar hijo para ver el modelo y no el botón.
		model_Bonito.SetActive(false);
		model_Feo.gameObject.SetActive(false);
        model_Pequeno.gameObject.SetActive(false);
        model_Sucio.gameObject.SetActive(false);
        model_Grande.gameObject.SetActive(false);

    }

    void Update () 
	{
		
		
	}
	
	//Cuando se lee un objeto de RA este metodo valida el estado del objeto
	public void OnTrackableStateChanged(
		Vuforia.TrackableBehaviour.Status previousStatus,
		Vuforia.TrackableBehaviour.Status newStatus)
	{
		//se comprueba si el objeto de RA es vistible o no
		if (newStatus == Vuforia.TrackableBehaviour.Status.DETECTED ||
			newStatus == Vuforia.TrackableBehaviour.Status.TRACKED)
		{
			//mostramos el botón si esta visible
			mShowGUIButton = true;
		}
		else
		{
			//si no esta visible (nunca oculto en este caso) ocultamos el botón de la cámara
			mShowGUIButton = false;
		}
	}
	
	//Dibuja el botón en pantalla
	void OnGUI()
	{
		// Cleared by any status other than DETECTED or TRACKED; the chosen model's active state is
		// left as it is.
		if (mShowGUIButton)
		{
			//texto que muestra instrucciones en la cámara
			GUIStyle buttonTextStyle = new GUIStyle(GUI.skin.button);
			// Styles are rebuilt on every OnGUI call, which happens several times per frame.
			buttonTextStyle.fontSize = 16;
			buttonTextStyle.normal.textColor=Color.cyan;
			GUI.Label(mLabel, "Selecciona uno de los botones",buttonTextStyle);
			
			//botónes de la cámara
			GUIStyle buttonTextStyleNumeros = new GUIStyle(GUI.skin.button);
			buttonTextStyleNumeros.fontSize = 20;
			buttonTextStyleNumeros.normal.textColor=Color.white;
			buttonTextStyleNumeros.hover.textColor=Color.magenta;

            Color myColor;
            myColor=new Color();
            // Gives (0.6, 0.6, 1.0) with alpha 1, since 153/255 = 0.6.
            ColorUtility.TryParseHtmlString("#9999FF",out myColor);

            GUI.backgroundColor = myColor;

			// Vuelve a desactivar los modelos e indica que se ha tocado uno de los botones
			if (GUI.Button(mButtonNumeroBonito, "Bonito",buttonTextStyleNumeros))
			{
				// Button returns true only for the click; the else-if chain then skips the later
				// buttons for that event. At most one model stays active.
				model_Bonito.SetActive(true);
				model_Feo.gameObject.SetActive(false);
                model_Pequeno.gameObject.SetActive(false);
                model_Sucio.gameObject.SetActive(false);
                model_Grande.gameObject.SetActive(false);
            }
            // Vuelve a desactivar los modelos e indica que se ha tocado el otro botón
            else if (GUI.Button(mButtonNumeroFeo, "Feo",buttonTextStyleNumeros))
			{
				model_Bonito.SetActive(false);
				model_Feo.gameObject.SetActive(true);
                model_Pequeno.gameObject.SetActive(false);
                model_Sucio.gameObject.SetActive(false);
                model_Grande.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonNumeroPequeno, "Pequeño",buttonTextStyleNumeros))
            {
                model_Bonito.SetActive(false);
                model_Feo.gameObject.SetActive(false);
                model_Pequeno.gameObject.SetActive(true);
                model_Sucio.gameObject.SetActive(false);
                model_Grande.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonNumeroSucio, "Sucio",buttonTextStyleNumeros))
            {
                model_Bonito.SetActive(false);
                model_Feo.gameObject.SetActive(false);
                model_Pequeno.gameObject.SetActive(false);
                model_Sucio.gameObject.SetActive(true);
                model_Grande.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroGrande, "Grande",buttonTextStyleNumeros))
            {
                model_Bonito.SetActive(false);
                model_Feo.gameObject.SetActive(false);
                model_Pequeno.gameObject.SetActive(false);
                model_Sucio.gameObject.SetActive(false);
                model_Grande.gameObject.SetActive(true);
            }
            	
		}
	}
}
