/*
 * Shows eight buttons in two columns over the camera view while the Vuforia target this component
 * sits on is detected or tracked, and for each click makes one of eight child objects visible and
 * hides the rest. Start computes a left column at x = 20 and a right column hugging the right
 * edge, registers for tracking events, finds the children by name and hides them.
 * OnTrackableStateChanged sets mShowGUIButton, which OnGUI checks before drawing anything; a click
 * activates one child and deactivates the other seven.
 */
using UnityEngine;
using Vuforia;
public class BotonControllerNumero20 : MonoBehaviour, ITrackableEventHandler
{
    //SE REGISRTRA EL OBJETO Y SE ENLAZA CON EL COMPONENTE OBJETIVO DEL VUFORIA
    private GameObject model_numero20,model_video30,model_video40,model_video50,model_video60,model_video70,model_video80,model_video90 ;
     /// <summary>
     /// Null if no TrackableBehaviour is on this GameObject; Start then skips registration and the
     /// buttons stay hidden.
     /// </summary>
     private TrackableBehaviour mTrackableBehaviour;
     /// <summary>
     /// Written by the tracking callback and read by OnGUI; false until the first DETECTED or
     /// TRACKED status.
     /// </summary>
     private bool mShowGUIButton;

     /// <summary>
     /// Screen.width is captured in Start, so these positions do not follow a
     /// later resize.
     /// </summary>
     private Rect mLabel; // The position of the label
     /// <summary>
     /// Each column holds four buttons at y = 30, 100, 170 and 240; a step of 70 with height 40
     /// leaves 30 pixels between them, and the lowest ends at y = 280.
     /// </summary>
     private Rect mButtonNumero20; // The position of the button
     private Rect mButtonNumero30; // The position of the button
     private Rect mButtonNumero40; // The position of the button
     private Rect mButtonNumero50; // The position of the button
     private Rect mButtonNumero60; // The position of the button
     private Rect mButtonNumero70; // The position of the button
     private Rect mButtonNumero80; // The position of the button
     private Rect mButtonNumero90; // The position of the button

     //ASIGNA EL OBJETO AL EVENTO PARA INICIARLO
     void Start()
     {
        mLabel = new Rect(Screen.width / 2 -150, 30, 300, 30);
        // Left column: Screen.width - (Screen.width - 20) is 20 for any width.
        mButtonNumero20 = new Rect(Screen.width - (Screen.width -20), 30, 120, 40);
        mButtonNumero30 = new Rect(Screen.width - (Screen.width -20), 100, 120, 40);
        mButtonNumero40 = new Rect(Screen.width - (Screen.width -20), 170, 120, 40);
        mButtonNumero50 = new Rect(Screen.width - (Screen.width -20), 240, 120, 40);
        // Right column: x = Screen.width - 130 places the 120-wide button 10 pixels from the right
        // edge, so on a 1080-wide screen it spans from 950 to 1070.
        mButtonNumero60 = new Rect(Screen.width - (120 + 10), 30, 120, 40);
        mButtonNumero70 = new Rect(Screen.width - (120 + 10), 100, 120, 40);
        mButtonNumero80 = new Rect(Screen.width - (120 + 10), 170, 120, 40);
        mButtonNumero90 = new Rect(Screen.width - (120 + 10), 240, 120, 40);
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();

        if (mTrackableBehaviour)
        {
            // This registration is what makes Vuforia call OnTrackableStateChanged here.
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
         // Every name must be a direct child of this transform; a missing one makes Transform.Find
         // return null and the .gameObject access throw, ending Start early.
         model_numero20 = transform.Find("numero20").gameObject;
         model_video30 = transform.Find("numero30").gameObject;
         model_video40 = transform.Find("numero40").gameObject;
         model_video50 = transform.Find("numero50").gameObject;
         model_video60 = transform.Find("numero60").gameObject;
         model_video70 = transform.Find("numero70").gameObject;
         model_video80 = transform.Find("numero80").gameObject;
         model_video90 = transform.Find("numero90").gameObject;

         // A GameObject's gameObject property is the object itself, so these calls hide the same
         // children the click branches toggle.
         model_numero20.gameObject.SetActive(false); 
         model_video30.gameObject.SetActive(false);
         model_video40.gameObject.SetActive(false);
         model_video50.gameObject.SetActive(false);
         model_video60.gameObject.SetActive(false);
         model_video70.gameObject.SetActive(false);
         model_video80.gameObject.SetActive(false);
         model_video90.gameObject.SetActive(false);
     }

     /// <summary>
     /// Empty; all the work happens in Start, the tracking callback and OnGUI.
     /// </summary>
     void Update()
     {
        
     }

     public void OnTrackableStateChanged(
                                     TrackableBehaviour.Status previousStatus,
                                     TrackableBehaviour.Status newStatus)
     {
         // previousStatus is not read; only DETECTED or TRACKED turns the GUI on.
         if (newStatus == TrackableBehaviour.Status.DETECTED ||
             newStatus == TrackableBehaviour.Status.TRACKED)
         {
             mShowGUIButton = true;
         } else {
             // Only the flag changes, so the model chosen before tracking was lost stays active.
             mShowGUIButton = false;
         }
     }
     void OnGUI()
     {
         if (mShowGUIButton) // Show the label and the buttons only when the target is being tracked by the camera
         {
             // Set the text style
             GUIStyle labelStyleBlue = new GUIStyle(GUI.skin.button);
             // The style is copied from GUI.skin.button on every OnGUI call, giving the label the
             // button look without changing the shared skin.
             labelStyleBlue.fontSize = 17;
             labelStyleBlue.normal.textColor=Color.cyan;
             // Show label
             GUI.Label(mLabel,
                             "Selecciona uno de los botones",
                             labelStyleBlue);
             // Set the button't text style
             GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);
             buttonStyle.fontSize = 20;
             buttonStyle.normal.textColor=Color.white;
             buttonStyle.hover.textColor=Color.magenta;

             Color rgb_blue;
             rgb_blue = new Color();
             // The parsed colour reaches rgb_blue through out, and its return value is ignored;
             // the buttons below draw with this background.
             ColorUtility.TryParseHtmlString("#9999FF", out rgb_blue);
             GUI.backgroundColor=rgb_blue;
            
             
            
             if (GUI.Button(mButtonNumero20, "Número 20", buttonStyle))
             {
                
                 // GUI.Button is true only for the event that completes a click on it, and the
                 // else-if chain skips the remaining buttons for that event; each branch sets all
                 // eight children, leaving only the chosen one visible.
                 model_numero20.SetActive(true); 
                  model_video30.SetActive(false);
                  model_video40.SetActive(false);
                  model_video50.SetActive(false);
                  model_video60.SetActive(false);
                  model_video70.SetActive(false);
                  model_video80.SetActive(false);
                  model_video90.SetActive(false);
             }
             else if(GUI.Button(mButtonNumero30, "Número 30", buttonStyle))
             {
                 model_numero20.SetActive(false); 
                  model_video30.SetActive(true);
                  model_video40.SetActive(false);
                  model_video50.SetActive(false);
                  model_video60.SetActive(false);
                  model_video70.SetActive(false);
                  model_video80.SetActive(false);
                  model_video90.SetActive(false);
             }
             else if(GUI.Button(mButtonNumero40, "Número 40", buttonStyle))
             {
                model_numero20.SetActive(false); 
                  model_video30.SetActive(false);
                  model_video40.SetActive(true);
                  model_video50.SetActive(false);
                  model_video60.SetActive(false);
                  model_video70.SetActive(false);
                  model_video80.SetActive(false);
                  model_video90.SetActive(false);
             }
              else if(GUI.Button(mButtonNumero50, "Número 50", buttonStyle))
             {
                model_numero20.SetActive(false); 
                  model_video30.SetActive(false);
                  model_video40.SetActive(false);
                  model_video50.SetActive(true);
                  model_video60.SetActive(false);
                   model_video70.SetActive(false);
                  model_video80.SetActive(false);
                  model_video90.SetActive(false);
             }
              else if(GUI.Button(mButtonNumero60, "Número 60", buttonStyle))
             {
                model_numero20.SetActive(false); 
                  model_video30.SetActive(false);
                  model_video40.SetActive(false);
                  model_video50.SetActive(false);
                  model_video60.SetActive(true);
                   model_video70.SetActive(false);
                  model_video80.SetActive(false);
                  model_video90.SetActive(false);
             }
              else if(GUI.Button(mButtonNumero70, "Número 70", buttonStyle))
             {
                model_numero20.SetActive(false); 
                  model_video30.SetActive(false);
                  model_video40.SetActive(false);
                  model_video50.SetActive(false);
                  model_video60.SetActive(false);
                  model_video70.SetActive(true);
                  model_video80.SetActive(false);
                  model_video90.SetActive(false);
             }
              else if(GUI.Button(mButtonNumero80, "Número 80", buttonStyle))
             {
                model_numero20.SetActive(false); 
                  model_video30.SetActive(false);
                  model_video40.SetActive(false);
                  model_video50.SetActive(false);
                  model_video60.SetActive(false);
                   model_video70.SetActive(false);
                  model_video80.SetActive(true);
                  model_video90.SetActive(false);
             }
            
            else if(GUI.Button(mButtonNumero90, "Número 90", buttonStyle))
             {
                  model_numero20.SetActive(false); 
                  model_video30.SetActive(false);
                  model_video40.SetActive(false);
                  model_video50.SetActive(false);
                   model_video60.SetActive(false);
                  model_video70.SetActive(false);
                  model_video80.SetActive(false);
                  // Reached only after the seven earlier GUI.Button calls in this pass have
                  // returned false.
                  model_video90.SetActive(true);
             }
         }
     }
}
