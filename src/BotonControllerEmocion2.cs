/*
 * Presents a second emotion menu over a Vuforia target: while the target is detected or tracked,
 * five buttons are drawn, and each one shows one child model and hides the others. Start fixes the
 * button rectangles, hooks this script into the TrackableBehaviour on the same GameObject, and
 * hides every model. The tracking callback only updates mShowGUIButton. OnGUI reads that flag and
 * does nothing while it is false.
 */
using Vuforia;

using UnityEngine;

public class BotonControllerEmocion2 : MonoBehaviour, ITrackableEventHandler
{
    /// <summary>
    /// Looked up by name in Start; the button branches keep at most one of these active.
    /// </summary>
    GameObject model_Enojado, model_Deprimido, model_Sorpresa, model_Miedo, model_Enamorado;


    private TrackableBehaviour mTrackableBehaviour;
    /// <summary>
    /// Stays false until the tracking callback reports DETECTED or TRACKED.
    /// </summary>
    private bool mShowGUIButton = false;

    /// <summary>
    /// Positions are fixed in Start from Screen.width at that time.
    /// </summary>
    Rect mLabel;
    Rect mButtonNumeroEnamorado;
    Rect mButtonNumeroEnojado;
    Rect mButtonNumeroDeprimido;
    Rect mButtonNumeroMiedo;
    Rect mButtonNumeroSorpresa;

    void Start()
    {
        // Integer division truncates on odd widths: at 801 pixels, x is 400 - 150 = 250.
        mLabel = new Rect(Screen.width / 2 -150, 30, 300, 30);
        // The x term is always 10. Buttons run from y 30 to y 310 in steps of 70, and Enamorado's
        // rectangle is the top row.
        mButtonNumeroEnamorado = new Rect(Screen.width - (Screen.width - 10), 30, 150, 30);
        mButtonNumeroEnojado = new Rect(Screen.width - (Screen.width - 10), 100, 150, 30);
        mButtonNumeroDeprimido = new Rect(Screen.width - (Screen.width - 10), 170, 150, 30);
        mButtonNumeroMiedo = new Rect(Screen.width - (Screen.width - 10), 240, 150, 30);
        mButtonNumeroSorpresa = new Rect(Screen.width - (Screen.width - 10), 310, 150, 30);
        // If the GameObject has no TrackableBehaviour, no callbacks arrive and the menu stays
        // hidden.
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
        // A child that is not found under this transform makes Find return null, and .gameObject
        // then throws.
        model_Enamorado = transform.Find("enamorado").gameObject;
        model_Enojado = transform.Find("enojado").gameObject;
        model_Deprimido = transform.Find("deprimido").gameObject;
        model_Miedo = transform.Find("miedo").gameObject;
        model_Sorpresa = transform.Find("sorpresa").gameObject;
        // Starting with every model inactive means the first click decides which one appears.
        model_Enamorado.SetActive(false);
        model_Enojado.gameObject.SetActive(false);
        model_Deprimido.gameObject.SetActive(false);
        model_Miedo.gameObject.SetActive(false);
        model_Sorpresa.gameObject.SetActive(false);
    }

    void Update()
    {
    }

    public void OnTrackableStateChanged(
                                    TrackableBehaviour.Status previousStatus,
                                    TrackableBehaviour.Status newStatus)
    {
        // Other statuses clear the flag. The menu vanishes, but the model last turned on keeps
        // showing.
        if (newStatus == TrackableBehaviour.Status.DETECTED ||
            newStatus == TrackableBehaviour.Status.TRACKED)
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
            // OnGUI may be called several times per frame, once per event, so these styles are
            // recreated on each call.
            GUIStyle style = new GUIStyle(GUI.skin.button);
            style.fontSize = 16;
            style.normal.textColor = Color.cyan;
            GUI.Label(mLabel, "Selecciona uno de los botones", style);

            GUIStyle style2 = new GUIStyle(GUI.skin.button);
            style2.fontSize = 20;
            style2.normal.textColor = Color.white;
            style2.hover.textColor = Color.magenta;
            Color backgroundColor;
            // The returned success flag is ignored. Assigning GUI.backgroundColor after the label
            // means only the buttons use the tint.
            ColorUtility.TryParseHtmlString("#9999FF", out backgroundColor);
            GUI.backgroundColor = backgroundColor;
            // GUI.Button is true only on the click event. Because each test is an else-if, buttons
            // after a clicked one are not processed in that event, and only one branch changes the
            // models.
            if (GUI.Button(mButtonNumeroEnamorado, "Enamorado", style2))
            {
                
                model_Enamorado.SetActive(true);
                model_Enojado.gameObject.SetActive(false);
                model_Deprimido.gameObject.SetActive(false);
                model_Miedo.gameObject.SetActive(false);
                model_Sorpresa.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroEnojado, "Enojado", style2))
            {
                model_Enamorado.SetActive(false);
                model_Enojado.gameObject.SetActive(true);
                model_Deprimido.gameObject.SetActive(false);
                model_Miedo.gameObject.SetActive(false);
                model_Sorpresa.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroDeprimido, "Deprimido ", style2))
            {
                model_Enamorado.SetActive(false);
                model_Enojado.gameObject.SetActive(false);
                model_Deprimido.gameObject.SetActive(true);
                model_Miedo.gameObject.SetActive(false);
                model_Sorpresa.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroMiedo, "Miedo", style2))
            {
                model_Enamorado.SetActive(false);
                model_Enojado.gameObject.SetActive(false);
                model_Deprimido.gameObject.SetActive(false);
                model_Miedo.gameObject.SetActive(true);
                model_Sorpresa.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroSorpresa, "Sorpresa", style2))
            {
                // Each branch sets all five models explicitly, so the result does not depend on
                // which model was shown before.
                model_Enamorado.SetActive(false);
                model_Enojado.gameObject.SetActive(false);
                model_Deprimido.gameObject.SetActive(false);
                model_Miedo.gameObject.SetActive(false);
                model_Sorpresa.gameObject.SetActive(true);
            }
        }
    }

}
