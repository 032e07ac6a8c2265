using UnityEngine;
using UnityEngine.UI;

using System.Linq;

using Vuforia;

public class VideoPlaybackMenuOptions : MenuOptions
{
	private PlayVideo mPlayVideo = null;

	#region PROTECTED_MEMBER_VARIABLES

	protected override void Start()
	{
		base.Start();
		
		// Cached references:
		mPlayVideo = GameObject.FindObjectOfType<PlayVideo>();
	}

	#endregion


	#region PRIVATE_METHODS

	public void ToggleFullscreenMode()
	{
		Toggle fullscreenToggle = FindUISelectableWithText<Toggle>("Fullscreen");
		// A missing "Fullscreen" toggle counts as off.
		mPlayVideo.playFullscreen = fullscreenToggle ? fullscreenToggle.isOn : false;

		if (mPlayVideo.playFullscreen)
		{
			// Only a video already PLAYING can go fullscreen. With none, the flag stays set but
			// nothing is launched.
			VideoPlaybackBehaviour currentVideoPlayer = PickVideo();

			if (currentVideoPlayer != null && currentVideoPlayer.VideoPlayer.IsPlayableFullscreen())
			{
				// Entering fullscreen / landscape play back
				Screen.orientation = ScreenOrientation.LandscapeLeft;

				// Pause the video and show the animated icon so that when the user
				// returns from fullscreen the video is ready to seek and play
				currentVideoPlayer.VideoPlayer.Pause();

				// Seeking to 0 makes fullscreen playback start from the beginning.
				currentVideoPlayer.VideoPlayer.SeekTo(0.0f);

				currentVideoPlayer.ShowBusyIcon();

				// Play video in fullscreen mode
				StartCoroutine(PlayVideo.PlayFullscreenVideoAtEndOfFrame(currentVideoPlayer));

			}
		}

		// The menu closes on every path, whether or not fullscreen started.
		CloseMenu();
	}
	
	private VideoPlaybackBehaviour PickVideo()
	{
		// Returns the first PLAYING video found, or null if none is playing.
		VideoPlaybackBehaviour[] videos = GameObject.FindObjectsOfType<VideoPlaybackBehaviour>();

		foreach (VideoPlaybackBehaviour video in videos)
		{
			if (video.CurrentState == VideoPlayerHelper.MediaState.PLAYING)
			{
				return video;
			}
		}
		
		return null;
	}
	
	#endregion // PRIVATE_METHODS
}
