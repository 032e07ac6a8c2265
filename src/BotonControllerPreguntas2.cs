/*
 * Draws a four-button question menu while an image target is detected or tracked, and uses it to
 * choose which of four child objects is active. Start lays out the rects, registers for Vuforia
 * status callbacks on this GameObject's TrackableBehaviour, then finds and hides the children.
 * OnTrackableStateChanged only sets mShowGUIButton, and OnGUI draws nothing while it is false.
 * Each press activates one child and deactivates the rest.
 */
using UnityEngine;
using Vuforia;
using UnityEngine.UI;

public class BotonControllerPreguntas2 : MonoBehaviour, ITrackableEventHandler
{
    /// <summary>
    /// Set in Start from the children porque, cual, quepaso and quien; OnGUI assumes all four are
    /// set.
    /// </summary>
    private GameObject model_Porque;
    private GameObject model_Cual;
    private GameObject model_QuePaso;
    private GameObject model_Quien;
    private TrackableBehaviour mTrackableBehaviour;
    /// <summary>
    /// Read by OnGUI only, and written by the tracking callback, which can arrive only after Start
    /// has registered this handler.
    /// </summary>
    private bool mShowGUIButton = false;
    /// <summary>
    /// Screen.width is read only in Start; the button x is always 10 and the
    /// rows are spaced 70 px.
    /// </summary>
    Rect mLabel;
    /// <summary>
    /// Rows at y 30, 100, 170 and 240 match the order of the else-if chain in OnGUI.
    /// </summary>
    Rect mButtonNumeroPorque;
    Rect mButtonNumeroCual;
    Rect mButtonNumeroQuePaso;
    Rect mButtonNumeroQuien;

    void Start()
    {
        // At width 720 the label x is 360 - 150 = 210, centring the 300 px label.
        mLabel = new Rect((Screen.width / 2) - (300 / 2), 30, 300, 30);
        mButtonNumeroPorque = new Rect(Screen.width - (Screen.width - 10), 30, 150, 30);
        mButtonNumeroCual = new Rect(Screen.width - (Screen.width - 10), 100, 150, 30);
        mButtonNumeroQuePaso = new Rect(Screen.width - (Screen.width - 10), 170, 150, 30);
        mButtonNumeroQuien = new Rect(Screen.width - (Screen.width - 10), 240, 150, 30);
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();

        // With no TrackableBehaviour here, nothing is registered and the menu stays hidden.
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }

        // Find looks only at direct children by that exact name; a miss returns null and reading
        // .gameObject then throws.
        model_Porque = transform.Find("porque").gameObject;
        model_Cual = transform.Find("cual").gameObject;
        model_QuePaso = transform.Find("quepaso").gameObject;
        model_Quien = transform.Find("quien").gameObject;
        model_Porque.SetActive(false);
        model_Cual.gameObject.SetActive(false);
        model_QuePaso.gameObject.SetActive(false);
        model_Quien.gameObject.SetActive(false);
    }

    /// <summary>
    /// Left empty; this component acts only through the tracking callback and OnGUI.
    /// </summary>
    void Update()
    {

    }

    public void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus)
    {
        // DETECTED or TRACKED shows the menu, and every other status hides it without deactivating
        // the chosen model.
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

            // OnGUI may run several times per frame, so these style copies are made on each call.
            GUIStyle labelStyle = new GUIStyle(GUI.skin.button);
            labelStyle.fontSize = 16;
            labelStyle.normal.textColor = Color.cyan;
            GUI.Label(mLabel, "Selecciona uno de los botones", labelStyle);

            GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);
            buttonStyle.fontSize = 20;
            buttonStyle.normal.textColor = Color.white;
            buttonStyle.hover.textColor = Color.magenta;

            Color color;
            ColorUtility.TryParseHtmlString("#9999FF", out color);
            GUI.backgroundColor = color;

            // A completed click returns true once; the else-if then skips the buttons after it for
            // that event.
            if (GUI.Button(mButtonNumeroPorque, "¿Por qué?", buttonStyle))
            {
                // One model on and three off in each branch, so at most one of the four is ever
                // active.
                model_Porque.SetActive(true);
                model_Cual.gameObject.SetActive(false);
                model_QuePaso.gameObject.SetActive(false);
                model_Quien.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroCual, "¿Cúal?", buttonStyle))
            {
                model_Porque.SetActive(false);
                model_Cual.gameObject.SetActive(true);
                model_QuePaso.gameObject.SetActive(false);
                model_Quien.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroQuePaso, "¿Qué Paso? ", buttonStyle))
            {
                model_Porque.SetActive(false);
                model_Cual.gameObject.SetActive(false);
                model_QuePaso.gameObject.SetActive(true);
                model_Quien.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroQuien, "¿Quién?", buttonStyle))
            {
                model_Porque.SetActive(false);
                model_Cual.gameObject.SetActive(false);
                model_QuePaso.gameObject.SetActive(false);
                model_Quien.gameObject.SetActive(true);
            }
        }
    }
}
