using UnityEngine;

/// <summary>
/// Shows six buttons while the marker is detected or tracked; each button shows one child model and
/// hides the other five.
/// </summary>
public class BotonControlFamilia2 : MonoBehaviour, Vuforia.ITrackableEventHandler
{
    private GameObject model_Abuela;
    private GameObject model_Abuelo;
    private GameObject model_Tio;
    private GameObject model_Tia;
    private GameObject model_Primo;
    private GameObject model_Prima;

    private Vuforia.TrackableBehaviour mTrackableBehaviour;
    private bool mShowGUIButton = false;

    // Posición y tamaño para el botón o el texto en pantalla
    private Rect mLabel;
    /// <summary>
    /// These are evaluated once in Start, using the screen size at that
    /// moment. The x works out to 10 for any width. Rows sit 70 px apart, leaving 40 px between 30
    /// px buttons. At width 1280 the label starts at x 490.
    /// </summary>
    private Rect mButtonNumeroAbuelo;
    private Rect mButtonNumeroAbuela;
    private Rect mButtonNumeroTio;
    private Rect mButtonNumeroTia;
    private Rect mButtonNumeroPrimo;
    private Rect mButtonNumeroPrima;


    void Start()
    {
        mLabel = new Rect(Screen.width / 2 - 150, 30, 300, 30);
        mButtonNumeroAbuelo = new Rect(Screen.width - (Screen.width - 10), 30, 150, 30);
        mButtonNumeroAbuela = new Rect(Screen.width - (Screen.width - 10), 100, 150, 30);
        mButtonNumeroTio = new Rect(Screen.width - (Screen.width - 10), 170, 150, 30);
        mButtonNumeroTia = new Rect(Screen.width - (Screen.width - 10), 240, 150, 30);
        mButtonNumeroPrimo = new Rect(Screen.width - (Screen.width - 10), 310, 150, 30);
        mButtonNumeroPrima = new Rect(Screen.width - (Screen.width - 10), 380, 150, 30);
        // inicialización boiler plate code para obtener la posición del objeto sobre el Marker
        mTrackableBehaviour = GetComponent<Vuforia.TrackableBehaviour>();
        // Without a TrackableBehaviour on this object no handler is registered, the flag stays
        // false and nothing is ever drawn.
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }

        // Find looks these children up by name; if one is missing, .gameObject throws and the rest
        // of Start does not run.
        model_Abuela = transform.Find("abuela").gameObject;
        model_Abuelo = transform.Find("abuelo").gameObject;
        model_Tio = transform.Find("tio").gameObject;
        model_Tia = transform.Find("tia").gameObject;
        model_Primo = transform.Find("primo").gameObject;
        model_Prima = transform.Find("prima").gameObject;

        //comentar esta linea denominada desactivar hijo para ver el modelo y no el botón.
        model_Abuela.SetActive(false);
        // All models stay hidden until a button is pressed.
        model_Abuelo.gameObject.SetActive(false);
        model_Tio.gameObject.SetActive(false);
        model_Tia.gameObject.SetActive(false);
        model_Primo.gameObject.SetActive(false);
        model_Prima.gameObject.SetActive(false);

    }

    void Update()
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
        // Any status other than DETECTED or TRACKED clears this flag, which hides the buttons but
        // leaves the chosen model's active state unchanged.
        if (mShowGUIButton)
        {
            //texto que muestra instrucciones en la cámara
            GUIStyle buttonTextStyle = new GUIStyle(GUI.skin.button);
            // OnGUI runs several times per frame, so these styles are rebuilt on each call.
            buttonTextStyle.fontSize = 16;
            buttonTextStyle.normal.textColor = Color.cyan;
            GUI.Label(mLabel, "Selecciona uno de los botones", buttonTextStyle);

            //botónes de la cámara
            GUIStyle buttonTextStyleNumeros = new GUIStyle(GUI.skin.button);
            buttonTextStyleNumeros.fontSize = 20;
            buttonTextStyleNumeros.normal.textColor = Color.white;
            buttonTextStyleNumeros.hover.textColor = Color.magenta;

            Color myColor;
            myColor = new Color();
            // Parses to (0.6, 0.6, 1.0) with alpha 1, since 153/255 = 0.6.
            ColorUtility.TryParseHtmlString("#9999FF", out myColor);

            // Set after the label is drawn, so in this pass it only tints the buttons below.
            GUI.backgroundColor = myColor;

            // Vuelve a desactivar los modelos e indica que se ha tocado uno de los botones
            if (GUI.Button(mButtonNumeroAbuela, "Abuela", buttonTextStyleNumeros))
            {
                // GUI.Button returns true only for the click; the else-if chain then skips the
                // remaining buttons for that event. Each branch leaves at most one model active.
                model_Abuela.SetActive(true);
                model_Abuelo.gameObject.SetActive(false);
                model_Tio.gameObject.SetActive(false);
                model_Tia.gameObject.SetActive(false);
                model_Primo.gameObject.SetActive(false);
                model_Prima.gameObject.SetActive(false);
            }
            // Vuelve a desactivar los modelos e indica que se ha tocado el otro botón
            else if (GUI.Button(mButtonNumeroAbuelo, "Abuelo", buttonTextStyleNumeros))
            {
                model_Abuela.SetActive(false);
                model_Abuelo.gameObject.SetActive(true);
                model_Tio.gameObject.SetActive(false);
                model_Tia.gameObject.SetActive(false);
                model_Primo.gameObject.SetActive(false);
                model_Prima.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonNumeroTio, "Tio ", buttonTextStyleNumeros))
            {
                model_Abuela.SetActive(false);
                model_Abuelo.gameObject.SetActive(false);
                model_Tio.gameObject.SetActive(true);
                model_Tia.gameObject.SetActive(false);
                model_Primo.gameObject.SetActive(false);
                model_Prima.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonNumeroTia, "Tia", buttonTextStyleNumeros))
            {
                model_Abuela.SetActive(false);
                model_Abuelo.gameObject.SetActive(false);
                model_Tio.gameObject.SetActive(false);
                model_Tia.gameObject.SetActive(true);
                model_Primo.gameObject.SetActive(false);
                model_Prima.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonNumeroPrimo, "Primo", buttonTextStyleNumeros))
            {
                model_Abuela.SetActive(false);
                model_Abuelo.gameObject.SetActive(false);
                model_Tio.gameObject.SetActive(false);
                model_Tia.gameObject.SetActive(false);
                model_Primo.gameObject.SetActive(true);
                model_Prima.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonNumeroPrima, "Prima", buttonTextStyleNumeros))
            {
                model_Abuela.SetActive(false);
                model_Abuelo.gameObject.SetActive(false);
                model_Tio.gameObject.SetActive(false);
                model_Tia.gameObject.SetActive(false);
                model_Primo.gameObject.SetActive(false);
                model_Prima.gameObject.SetActive(true);
            }

        }
    }
}
