/*
 * Lets the user pick one of five child models on a Vuforia target through IMGUI buttons shown only
 * while the target is detected or tracked. Start computes the screen rectangles, registers this
 * component as the target's tracking handler and hides all five models. The tracking callback sets
 * mShowGUIButton, which OnGUI checks before drawing the label and buttons. Each click activates
 * one model and deactivates the rest.
 */
using UnityEngine;
using Vuforia;

public class BotonControllerAnimal : MonoBehaviour, ITrackableEventHandler
{
    GameObject model_Gato;
    GameObject model_Perro;
    GameObject model_Cerdo;
    GameObject model_Caballo;
    GameObject model_Conejo;
    TrackableBehaviour mTrackableBehaviour;
    bool mShowGUIButton;
    /// <summary>
    /// Start places it at Screen.width / 2 - 10, so for a 1080-wide screen it spans x = 530 to 830,
    /// starting 10 pixels left of centre.
    /// </summary>
    Rect mLabel;
    Rect mButtonNumeroGato;
    Rect mButtonNumeroPerro;
    Rect mButtonNumeroCerdo;
    Rect mButtonNumeroCaballo;
    Rect mButtonNumeroConejo;

    void Start()
    {
        mLabel = new Rect(Screen.width / 2-10, 30, 300, 30);
        // The x expression always reduces to 10; the five buttons share that column and step down
        // 70 pixels from y = 30.
        mButtonNumeroGato = new Rect((Screen.width - (Screen.width - 10)), 30, 150, 30);
        mButtonNumeroPerro = new Rect((Screen.width - (Screen.width - 10)), 100, 150, 30);
        mButtonNumeroCerdo = new Rect((Screen.width - (Screen.width - 10)), 170, 150, 30);
        mButtonNumeroCaballo = new Rect((Screen.width - (Screen.width - 10)), 240, 150, 30);
        mButtonNumeroConejo = new Rect((Screen.width - (Screen.width - 10)), 310, 150, 30);
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        // If the object has no TrackableBehaviour the handler is not registered and the flag read
        // by OnGUI stays false.
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
        // Each child must exist directly under this transform, since Find returns null and
        // .gameObject on null throws.
        model_Perro = transform.Find("perro").gameObject;
        model_Gato = transform.Find("gato").gameObject;
        model_Cerdo = transform.Find("cerdo").gameObject;
        model_Caballo = transform.Find("caballo").gameObject;
        model_Conejo = transform.Find("conejo").gameObject;
        model_Perro.SetActive(false);
        model_Gato.gameObject.SetActive(false);
        model_Cerdo.gameObject.SetActive(false);
        model_Caballo.gameObject.SetActive(false);
        model_Conejo.gameObject.SetActive(false);
    }
    void Update()
    {

    }

    #region PUBLIC_METHODS

    /// <summary>
    /// Implementation of the ITrackableEventHandler function called when the
    /// tracking state changes.
    /// </summary>
    public void OnTrackableStateChanged(
                                    TrackableBehaviour.Status previousStatus,
                                    TrackableBehaviour.Status newStatus)
    {
        // Only DETECTED and TRACKED show the buttons; EXTENDED_TRACKED hides them.
        if (newStatus == TrackableBehaviour.Status.DETECTED ||
            newStatus == TrackableBehaviour.Status.TRACKED)
        {
            mShowGUIButton = true;
        }
        else
        {
            // previousStatus is not used, and hiding the buttons leaves whichever model was last
            // chosen active.
            mShowGUIButton = false;
        }
    }
    #endregion // PUBLIC_METHODS

    void OnGUI()
    {
        if (mShowGUIButton)
        {
            GUIStyle guiStyle;
            guiStyle = new GUIStyle(GUI.skin.button);
            guiStyle.fontSize = 16;
            guiStyle.normal.textColor = Color.cyan;
            GUI.Label(mLabel, "Selecciona uno de los botones", guiStyle);
            GUIStyle guiStyle2;
            guiStyle2 = new GUIStyle(GUI.skin.button);
            guiStyle2.fontSize = 20;
            guiStyle2.normal.textColor = Color.white;
            guiStyle2.hover.textColor = Color.magenta;
            Color color  = new Color();
            ColorUtility.TryParseHtmlString("#9999FF", out color);
            // Set just before the buttons so they are drawn with this tint.
            GUI.backgroundColor = color;
            // The Perro button is drawn first but its rectangle is at y = 100, while the Gato
            // rectangle is at y = 30, so Gato appears at the top; draw order here does not decide
            // position.
            if (GUI.Button(mButtonNumeroPerro, "Perro",guiStyle2))
            {
                model_Perro.SetActive(true);
                model_Gato.gameObject.SetActive(false);
                model_Cerdo.gameObject.SetActive(false);
                model_Caballo.gameObject.SetActive(false);
                model_Conejo.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroGato, "Gato",guiStyle2))
            {
                model_Perro.SetActive(false);
                model_Gato.gameObject.SetActive(true);
                model_Cerdo.gameObject.SetActive(false);
                model_Caballo.gameObject.SetActive(false);
                model_Conejo.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroCerdo, "Cerdo ",guiStyle2))
            {
                model_Perro.SetActive(false);
                model_Gato.gameObject.SetActive(false);
                model_Cerdo.gameObject.SetActive(true);
                model_Caballo.gameObject.SetActive(false);
                model_Conejo.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroCaballo, "Caballo",guiStyle2))
            {
                model_Perro.SetActive(false);
                model_Gato.gameObject.SetActive(false);
                model_Cerdo.gameObject.SetActive(false);
                model_Caballo.gameObject.SetActive(true);
                model_Conejo.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroConejo, "Conejo",guiStyle2))
            {
                model_Perro.SetActive(false);
                model_Gato.gameObject.SetActive(false);
                model_Cerdo.gameObject.SetActive(false);
                model_Caballo.gameObject.SetActive(false);
                model_Conejo.gameObject.SetActive(true);
            }

        }

    }
}
