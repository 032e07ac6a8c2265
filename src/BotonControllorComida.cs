/*
 * Shows a column of five menu buttons over an image target while Vuforia reports the target as
 * detected or tracked, and each button makes one of five child models the only one active. Start
 * lays out the rectangles, registers this component for tracking events and hides all five models.
 * OnTrackableStateChanged sets the shared mShowGUIButton flag, and OnGUI reads that flag on each
 * GUI event to decide whether to draw anything. When the target is lost only the buttons
 * disappear, and the models keep the state the last button gave them.
 */
using UnityEngine;
using Vuforia;

public class BotonControllorComida : MonoBehaviour, ITrackableEventHandler
{
    GameObject model_Desayuno;
    GameObject model_Almuerzo;
    GameObject model_Onces;
    GameObject model_Picante;
    GameObject model_Dulce;
    TrackableBehaviour mTrackableBehaviour;
    bool mShowGUIButton = false;
    /// <summary>
    /// Centres a 300-wide label. Screen.width is read once, in Start, so a
    /// later resize or rotation does not move it. For example, a width of 1080 gives x = 540 - 150
    /// = 390.
    /// </summary>
    Rect mLabel;

    Rect mButtonNumeroDesayuno;
    Rect mButtonNumeroAlmuerzo;
    Rect mButtonNumeroOnces;
    Rect mButtonNumeroPicante;
    Rect mButtonNumeroDulce;

    void Start()
    {
        mLabel = new Rect((Screen.width / 2) - 150, 30, 300, 30);
        // Screen.width - (Screen.width - 10) is 10 for any width, e.g. 1080 - 1070 = 10, so all
        // five buttons share x = 10 and are 150 wide. The y value steps by 70 from 30 to 310,
        // which leaves 40 pixels between buttons that are 30 high.
        mButtonNumeroDesayuno = new Rect((Screen.width - (Screen.width - 10)), 30, 150, 30);
        mButtonNumeroAlmuerzo = new Rect((Screen.width - (Screen.width - 10)), 100, 150, 30);
        mButtonNumeroOnces = new Rect((Screen.width - (Screen.width - 10)), 170, 150, 30);
        mButtonNumeroPicante = new Rect((Screen.width - (Screen.width - 10)), 240, 150, 30);
        mButtonNumeroDulce = new Rect((Screen.width - (Screen.width - 10)), 310, 150, 30);

        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        // Without a TrackableBehaviour on this object the handler is never registered, so
        // mShowGUIButton stays false and OnGUI never draws the buttons.
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }

        // transform.Find with a plain name searches only direct children. If one is missing,
        // .gameObject throws and Start stops there, so later fields stay null and their models
        // keep whatever active state the scene gave them.
        model_Desayuno = transform.Find("desayuno").gameObject;
        model_Almuerzo = transform.Find("almuerzo").gameObject;
        model_Onces = transform.Find("onces").gameObject;
        model_Picante = transform.Find("picante").gameObject;
        model_Dulce = transform.Find("dulce").gameObject;
        model_Desayuno.SetActive(false);
        model_Almuerzo.gameObject.SetActive(false);
        model_Onces.gameObject.SetActive(false);
        model_Picante.gameObject.SetActive(false);
        model_Dulce.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus)
    {
        // Any status other than DETECTED or TRACKED hides the buttons, and the models are not
        // touched here.
        if (newStatus == TrackableBehaviour.Status.DETECTED || newStatus == TrackableBehaviour.Status.TRACKED)
        {
            mShowGUIButton = true;
        }
        else
        {
            mShowGUIButton = false;
        }
    }
    void OnGUI()
    {
        if (mShowGUIButton)
        {
            GUIStyle labelButton = new GUIStyle(GUI.skin.button);
            labelButton.fontSize = 16;
            labelButton.normal.textColor = Color.cyan;
            GUI.Label(mLabel, "Selecciona uno de los botones", labelButton);

            GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);
            buttonStyle.fontSize = 20;
            buttonStyle.normal.textColor = Color.white;
            buttonStyle.hover.textColor = Color.magenta;
            Color myColor;
            myColor = new Color();
            // The bool result is ignored. The parsed color goes into the static
            // GUI.backgroundColor, so it also tints GUI drawn after this call in the same event.
            ColorUtility.TryParseHtmlString("#9999FF", out myColor);
            GUI.backgroundColor = myColor;

            // GUI.Button returns true only on the event where a click on it completes, and the
            // else-if chain then skips the later buttons for that event. Each branch turns one
            // model on and the other four off, so at most one model is shown after any press.
            if (GUI.Button(mButtonNumeroDesayuno, "Desayuno", buttonStyle))
            {
                model_Desayuno.SetActive(true);
                model_Almuerzo.gameObject.SetActive(false);
                model_Onces.gameObject.SetActive(false);
                model_Picante.gameObject.SetActive(false);
                model_Dulce.gameObject.SetActive(false);                
            }

            else if (GUI.Button(mButtonNumeroAlmuerzo, "Almuerzo", buttonStyle))
            {
                
                model_Desayuno.SetActive(false);
                model_Almuerzo.gameObject.SetActive(true);
                model_Onces.gameObject.SetActive(false);
                model_Picante.gameObject.SetActive(false);
                model_Dulce.gameObject.SetActive(false);               
            }

            else if (GUI.Button(mButtonNumeroOnces, "Onces ", buttonStyle))
            {
                
                model_Desayuno.SetActive(false);
                model_Almuerzo.gameObject.SetActive(false);
                model_Onces.gameObject.SetActive(true);
                model_Picante.gameObject.SetActive(false);
                model_Dulce.gameObject.SetActive(false);                
            }

            else if (GUI.Button(mButtonNumeroPicante, "Picante", buttonStyle))
            {
                
                model_Desayuno.SetActive(false);
                model_Almuerzo.gameObject.SetActive(false);
                model_Onces.gameObject.SetActive(false);
                model_Picante.gameObject.SetActive(true);
                model_Dulce.gameObject.SetActive(false);                
            }

            else if (GUI.Button(mButtonNumeroDulce, "Dulce", buttonStyle))
            {
                
                model_Desayuno.SetActive(false);
                model_Almuerzo.gameObject.SetActive(false);
                model_Onces.gameObject.SetActive(false);
                model_Picante.gameObject.SetActive(false);
                model_Dulce.gameObject.SetActive(true);
            }
        }
    }
}
