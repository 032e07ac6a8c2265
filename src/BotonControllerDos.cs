/*
 * Shows one button over a Vuforia target while it is detected or tracked; pressing it logs a
 * message and activates a child model that starts hidden. Start sets up the rectangles, registers
 * for tracking callbacks and finds the model. The tracking callback only toggles the flag that
 * OnGUI reads. No shown code deactivates the model, so after the first press it stays visible even
 * when the target is lost.
 */
using Vuforia;

using UnityEngine;
using UnityEngine.UI;

public class BotonControllerDos : MonoBehaviour, ITrackableEventHandler
{
    GameObject model_numero20;


    private TrackableBehaviour mTrackableBehaviour;
    private bool mShowGUIButton = false;

    Rect mLabel;
    Rect mButtonNumero20;

    void Start()
    {
        mLabel = new Rect(Screen.width / 2  - 150, 30, 300, 30);
        // The x expression always gives 20; this button is 120 by 40 and shares row y 30 with the
        // label.
        mButtonNumero20 = new Rect(Screen.width - (Screen.width - 20), 30, 120, 40);
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
        // numero20 must be a direct child, otherwise Find returns null and .gameObject throws.
        model_numero20 = transform.Find("numero20").gameObject;
        model_numero20.SetActive(false);
    }

    void Update()
    {
    }

    public void OnTrackableStateChanged(
                                    TrackableBehaviour.Status previousStatus,
                                    TrackableBehaviour.Status newStatus)
    {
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
            GUIStyle style = new GUIStyle(GUI.skin.button);
            style.fontSize = 17;
            style.normal.textColor = Color.cyan;
            GUI.Label(mLabel, "Selecciona uno de los botones", style);

            GUIStyle style2 = new GUIStyle(GUI.skin.button);
            style2.fontSize = 20;
            style2.normal.textColor = Color.white;
            style2.hover.textColor = Color.magenta;
            Color backgroundColor;
            ColorUtility.TryParseHtmlString("#9999FF", out backgroundColor);
            GUI.backgroundColor = backgroundColor;
            // Pressing again only logs again, because the model is already active.
            if (GUI.Button(mButtonNumero20, "Número 20", style2))
            {
                Debug.Log("ENTRO NUMERO 20");
                model_numero20.SetActive(true);
            }
            
        }
    }

}
