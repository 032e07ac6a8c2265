// Stand-in for Vuforia's video playback (VideoPlayerHelper, VideoPlaybackBehaviour, PlayVideo,
// MenuOptions), written from what TrackableEventHandler.cs and VideoPlaybackMenuOptions.cs call.
// No video is decoded: a player keeps its state and position, and the position runs with time.
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class VideoPlayerHelper
{
    public enum MediaState
    {
        READY,
        PLAYING,
        PAUSED,
        STOPPED,
        REACHED_END
    }

    MediaState state = MediaState.READY;
    float position;

    /// <summary>The video's length in seconds.</summary>
    public float Duration { get; set; } = 10f;

    /// <summary>Whether the last Play was fullscreen.</summary>
    public bool IsFullscreen { get; private set; }

    public bool Play(bool fullScreen, float seekPosition)
    {
        IsFullscreen = fullScreen;
        position = seekPosition;
        state = MediaState.PLAYING;
        return true;
    }

    public bool Pause()
    {
        if (state == MediaState.PLAYING)
        {
            state = MediaState.PAUSED;
        }
        return true;
    }

    public bool SeekTo(float seekPosition)
    {
        position = seekPosition;
        return true;
    }

    public MediaState GetStatus()
    {
        return state;
    }

    public float GetCurrentPosition()
    {
        return position;
    }

    public bool IsPlayableOnTexture()
    {
        return true;
    }

    public bool IsPlayableFullscreen()
    {
        return true;
    }

    /// <summary>A playing video moves on by that time and stops at its end.</summary>
    internal void Advance(float seconds)
    {
        if (state == MediaState.PLAYING)
        {
            position = System.Math.Min(position + seconds, Duration);
            if (position >= Duration)
            {
                state = MediaState.REACHED_END;
            }
        }
    }
}

public class VideoPlaybackBehaviour : MonoBehaviour
{
    public bool AutoPlay;
    public VideoPlayerHelper VideoPlayer { get; } = new VideoPlayerHelper();
    public VideoPlayerHelper.MediaState CurrentState { get { return VideoPlayer.GetStatus(); } }

    /// <summary>Whether the busy icon is shown over the video.</summary>
    public bool IsBusyIconShown { get; private set; }

    public void ShowBusyIcon()
    {
        IsBusyIconShown = true;
    }

    /// <summary>The video moves on with time; the busy icon goes once it plays.</summary>
    void Update()
    {
        VideoPlayer.Advance(Time.deltaTime);
        IsBusyIconShown = IsBusyIconShown && CurrentState != VideoPlayerHelper.MediaState.PLAYING;
    }
}

public class PlayVideo : MonoBehaviour
{
    public bool playFullscreen;

    /// <summary>Plays the video fullscreen from its position once the frame has ended.</summary>
    public static IEnumerator PlayFullscreenVideoAtEndOfFrame(VideoPlaybackBehaviour video)
    {
        yield return new WaitForEndOfFrame();
        video.VideoPlayer.Play(true, video.VideoPlayer.GetCurrentPosition());
    }
}

public class MenuOptions : MonoBehaviour
{
    /// <summary>Whether the menu has been closed.</summary>
    public bool IsClosed { get; private set; }

    protected virtual void Start()
    {
    }

    /// <summary>The control of type T under the menu whose Text child reads text, or null.</summary>
    protected T FindUISelectableWithText<T>(string text) where T : Selectable
    {
        return GetComponentsInChildren<T>().FirstOrDefault(control =>
        {
            Text label = control.GetComponentInChildren<Text>();
            return label && label.text == text;
        });
    }

    public void CloseMenu()
    {
        IsClosed = true;
    }
}
