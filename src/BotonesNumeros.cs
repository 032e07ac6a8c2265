/*
 * Offers nine number buttons over an image target while Vuforia reports the target as detected or
 * tracked, and each button leaves one of nine child number models active with the rest hidden.
 * Start computes the button rectangles from the screen, registers this component for tracking
 * events, looks up the nine models and hides them. OnTrackableStateChanged sets the shared
 * mShowGUIButton flag, and OnGUI reads it on each GUI event to draw either the label and buttons
 * or nothing. Losing the target hides only the buttons, and the chosen model stays as it was.
 */
using UnityEngine;
using Vuforia;
public class BotonesNumeros : MonoBehaviour, ITrackableEventHandler
{
    GameObject model_numero1;
    GameObject model_numero2;
    GameObject model_numero3;
    GameObject model_numero4;
    GameObject model_numero5;
    GameObject model_numero6;
    GameObject model_numero7;
    GameObject model_numero8;
    GameObject model_numero9;
    TrackableBehaviour mTrackableBehaviour;
    bool mShowGUIButton = false;

    /// <summary>
    /// Unlike the buttons, the label has a fixed x = 250, so it does not depend on screen width.
    /// </summary>
    Rect mLabel = new Rect(250, 30, 300, 30);

    Rect mButtonNumero1;
    Rect mButtonNumero2;
    Rect mButtonNumero3;
    Rect mButtonNumero4;
    Rect mButtonNumero5;
    Rect mButtonNumero6;
    Rect mButtonNumero7;
    Rect mButtonNumero8;
    Rect mButtonNumero9;

    void Start()
    {
        // Screen.width - (Screen.width - 10) comes to 10 for any width, e.g. 720 - 710 = 10, so
        // the column sits at x = 10 to 130.
        mButtonNumero1 = new Rect((Screen.width - (Screen.width - 10)), 30, 120, 30);
        // Buttons are 30 high and step by 50, leaving 20 pixels between them. The ninth spans y =
        // 430 to 460, so the column needs at least 460 pixels of screen height.
        mButtonNumero2 = new Rect((Screen.width - (Screen.width - 10)), 80, 120, 30);
        mButtonNumero3 = new Rect((Screen.width - (Screen.width - 10)), 130, 120, 30);
        mButtonNumero4 = new Rect((Screen.width - (Screen.width - 10)), 180, 120, 30);
        mButtonNumero5 = new Rect((Screen.width - (Screen.width - 10)), 230, 120, 30);
        mButtonNumero6 = new Rect((Screen.width - (Screen.width - 10)), 280, 120, 30);
        mButtonNumero7 = new Rect((Screen.width - (Screen.width - 10)), 330, 120, 30);
        mButtonNumero8 = new Rect((Screen.width - (Screen.width - 10)), 380, 120, 30);
        mButtonNumero9 = new Rect((Screen.width - (Screen.width - 10)), 430, 120, 30);

        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        // With no TrackableBehaviour attached nothing registers, so mShowGUIButton stays false and
        // OnGUI never draws.
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }

        // Each name must be a direct child of this object. If one is missing, .gameObject throws,
        // Start stops there and later fields remain null.
        model_numero1 = transform.Find("numero1v2").gameObject;
        model_numero2 = transform.Find("numero2v2").gameObject;
        model_numero3 = transform.Find("numero3v2").gameObject;
        model_numero4 = transform.Find("numero4v2").gameObject;
        model_numero5 = transform.Find("numero5v2").gameObject;
        model_numero6 = transform.Find("numero6v2").gameObject;
        model_numero7 = transform.Find("numero7v2").gameObject;
        model_numero8 = transform.Find("numero8v2").gameObject;
        model_numero9 = transform.Find("numero9v2").gameObject;

        // All nine models start hidden, so nothing shows until a button is pressed.
        model_numero1.SetActive(false);
        model_numero2.gameObject.SetActive(false);
        model_numero3.gameObject.SetActive(false);
        model_numero4.gameObject.SetActive(false);
        model_numero5.gameObject.SetActive(false);
        model_numero6.gameObject.SetActive(false);
        model_numero7.gameObject.SetActive(false);
        model_numero8.gameObject.SetActive(false);
        model_numero9.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus)
    {
        // Only DETECTED and TRACKED count as visible. Any other new status clears the flag, and
        // previousStatus is not used.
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
            // The label uses a button-style base, so it is drawn with a button background even
            // though it is not clickable.
            GUIStyle labelButton = new GUIStyle(GUI.skin.button);
            labelButton.fontSize = 16;
            labelButton.normal.textColor=Color.blue;
            GUI.Label(mLabel, "Selecciona uno de los botones", labelButton);

            GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);
            buttonStyle.fontSize = 20;
            buttonStyle.normal.textColor = Color.white;
            buttonStyle.hover.textColor = Color.magenta;
            Color myColor;
            myColor = new Color();
            // The bool result is ignored. GUI.backgroundColor is static GUI state, so this tint
            // applies to the buttons below and to later GUI drawn in this event.
            ColorUtility.TryParseHtmlString("#9999FF", out myColor);
            GUI.backgroundColor = myColor;

            // GUI.Button returns true only on the event where a click on it completes, and the
            // else-if chain then stops, so later buttons are not drawn for that event.
            if (GUI.Button(mButtonNumero1, "Número 1", buttonStyle))
            {
                // Each branch sets all nine models, turning the pressed number's model on and the
                // other eight off, so at most one number is visible whatever was shown before.
                model_numero1.SetActive(true);
                model_numero2.gameObject.SetActive(false);
                model_numero3.gameObject.SetActive(false);
                model_numero4.gameObject.SetActive(false);
                model_numero5.gameObject.SetActive(false);
                model_numero6.gameObject.SetActive(false);
                model_numero7.gameObject.SetActive(false);
                model_numero8.gameObject.SetActive(false);
                model_numero9.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonNumero2, "Número 2", buttonStyle))
            {

                // Pressing a second button switches directly. For example, after Número 1 this
                // branch turns model_numero1 off and model_numero2 on in the same call.
                model_numero1.SetActive(false);
                model_numero2.gameObject.SetActive(true);
                model_numero3.gameObject.SetActive(false);
                model_numero4.gameObject.SetActive(false);
                model_numero5.gameObject.SetActive(false);
                model_numero6.gameObject.SetActive(false);
                model_numero7.gameObject.SetActive(false);
                model_numero8.gameObject.SetActive(false);
                model_numero9.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonNumero3, "Número 3 ", buttonStyle))
            {

                model_numero1.SetActive(false);
                model_numero2.gameObject.SetActive(false);
                model_numero3.gameObject.SetActive(true);
                model_numero4.gameObject.SetActive(false);
                model_numero5.gameObject.SetActive(false);
                model_numero6.gameObject.SetActive(false);
                model_numero7.gameObject.SetActive(false);
                model_numero8.gameObject.SetActive(false);
                model_numero9.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonNumero4, "Número 4", buttonStyle))
            {

                model_numero1.SetActive(false);
                model_numero2.gameObject.SetActive(false);
                model_numero3.gameObject.SetActive(false);
                model_numero4.gameObject.SetActive(true);
                model_numero5.gameObject.SetActive(false);
                model_numero6.gameObject.SetActive(false);
                model_numero7.gameObject.SetActive(false);
                model_numero8.gameObject.SetActive(false);
                model_numero9.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonNumero5, "Número 5", buttonStyle))
            {

                // The branches differ only in which model gets true. Adding a tenth number means
                // adding a SetActive(false) for it in all nine branches and in Start.
                model_numero1.SetActive(false);
                model_numero2.gameObject.SetActive(false);
                model_numero3.gameObject.SetActive(false);
                model_numero4.gameObject.SetActive(false);
                model_numero5.gameObject.SetActive(true);
                model_numero6.gameObject.SetActive(false);
                model_numero7.gameObject.SetActive(false);
                model_numero8.gameObject.SetActive(false);
                model_numero9.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonNumero6, "Número 6", buttonStyle))
            {

                model_numero1.SetActive(false);
                model_numero2.gameObject.SetActive(false);
                model_numero3.gameObject.SetActive(false);
                model_numero4.gameObject.SetActive(false);
                model_numero5.gameObject.SetActive(false);
                model_numero6.gameObject.SetActive(true);
                model_numero7.gameObject.SetActive(false);
                model_numero8.gameObject.SetActive(false);
                model_numero9.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonNumero7, "Número 7", buttonStyle))
            {

                model_numero1.SetActive(false);
                model_numero2.gameObject.SetActive(false);
                model_numero3.gameObject.SetActive(false);
                model_numero4.gameObject.SetActive(false);
                model_numero5.gameObject.SetActive(false);
                model_numero6.gameObject.SetActive(false);
                model_numero7.gameObject.SetActive(true);
                model_numero8.gameObject.SetActive(false);
                model_numero9.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonNumero8, "Número 8", buttonStyle))
            {

                model_numero1.SetActive(false);
                model_numero2.gameObject.SetActive(false);
                model_numero3.gameObject.SetActive(false);
                model_numero4.gameObject.SetActive(false);
                model_numero5.gameObject.SetActive(false);
                model_numero6.gameObject.SetActive(false);
                model_numero7.gameObject.SetActive(false);
                model_numero8.gameObject.SetActive(true);
                model_numero9.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonNumero9, "Número 9", buttonStyle))
            {

                // This branch is last in the chain, so it is only tested when none of the eight
                // buttons above reported a click in this event.
                model_numero1.SetActive(false);
                model_numero2.gameObject.SetActive(false);
                model_numero3.gameObject.SetActive(false);
                model_numero4.gameObject.SetActive(false);
                model_numero5.gameObject.SetActive(false);
                model_numero6.gameObject.SetActive(false);
                model_numero7.gameObject.SetActive(false);
                model_numero8.gameObject.SetActive(false);
                model_numero9.gameObject.SetActive(true);
            }
        }
    }
}
