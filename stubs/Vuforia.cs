// Stand-in for Vuforia's image targets and virtual buttons, written from what the scripts in src/
// call. The camera can't run here: the host does its part through SetStatus, Press and Release.
using System.Collections.Generic;
using UnityEngine;

namespace Vuforia
{
    public interface ITrackableEventHandler
    {
        void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
    }

    public interface IVirtualButtonEventHandler
    {
        void OnButtonPressed(VirtualButtonAbstractBehaviour vb);
        void OnButtonReleased(VirtualButtonAbstractBehaviour vb);
    }

    public class TrackableBehaviour : MonoBehaviour
    {
        public enum Status
        {
            NOT_FOUND,
            DETECTED,
            TRACKED,
            EXTENDED_TRACKED
        }

        readonly List<ITrackableEventHandler> handlers = new List<ITrackableEventHandler>();

        public string TrackableName { get; set; }
        public Status CurrentStatus { get; private set; } = Status.NOT_FOUND;

        public void RegisterTrackableEventHandler(ITrackableEventHandler handler)
        {
            handlers.Add(handler);
        }

        /// <summary>The camera's part: the target's status changes and every handler is told.</summary>
        public void SetStatus(Status newStatus)
        {
            Status previousStatus = CurrentStatus;
            if (newStatus == previousStatus)
            {
                return;
            }
            CurrentStatus = newStatus;
            foreach (ITrackableEventHandler handler in handlers.ToArray())
            {
                handler.OnTrackableStateChanged(previousStatus, newStatus);
            }
        }
    }

    public class VirtualButtonAbstractBehaviour : MonoBehaviour
    {
        readonly List<IVirtualButtonEventHandler> handlers = new List<IVirtualButtonEventHandler>();

        public string VirtualButtonName { get; set; }

        public void RegisterEventHandler(IVirtualButtonEventHandler handler)
        {
            handlers.Add(handler);
        }

        /// <summary>The camera's part: the button's area on the card is covered.</summary>
        public void Press()
        {
            handlers.ForEach(handler => handler.OnButtonPressed(this));
        }

        /// <summary>The camera's part: the button's area on the card is uncovered.</summary>
        public void Release()
        {
            handlers.ForEach(handler => handler.OnButtonReleased(this));
        }
    }

    public class VirtualButtonBehaviour : VirtualButtonAbstractBehaviour
    {
    }
}
