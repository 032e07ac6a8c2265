/*
 * Shows or hides the target's child renderers and colliders as Vuforia tracking changes, and
 * drives playback of a child video. OnTrackableStateChanged sends found-type statuses to
 * OnTrackingFound and every other status to OnTrackingLost. Those two methods set the flags that
 * Update reads to pause the video once tracking has been lost for over two seconds. When the
 * target is found, an auto-play video is resumed or restarted, after every other playing video in
 * the scene is paused.
 */
using UnityEngine;

using Vuforia;

/// <summary>
/// A custom handler that implements the ITrackableEventHandler interface.
/// </summary>
public class TrackableEventHandler : MonoBehaviour,
	ITrackableEventHandler
{
	#region PRIVATE_MEMBER_VARIABLES
	
	private TrackableBehaviour mTrackableBehaviour;
	/// <summary>
	/// Set by OnTrackingFound and never cleared, so after the first find every later loss starts
	/// the pause countdown.
	/// </summary>
	private bool mHasBeenFound = false;
	private bool mLostTracking = false;
	private float mSecondsSinceLost = 0.0f;

	#endregion // PRIVATE_MEMBER_VARIABLES



	#region UNTIY_MONOBEHAVIOUR_METHODS
	
	void Start()
	{
		mTrackableBehaviour = GetComponent<TrackableBehaviour>();
		if (mTrackableBehaviour)
		{
			mTrackableBehaviour.RegisterTrackableEventHandler(this);
		}
		
		// Hides the content at startup; this also sets mLostTracking, but Update ignores it while
		// mHasBeenFound is still false.
		OnTrackingLost();
	}

	void Update()
	{
		if (mHasBeenFound && mLostTracking)
		{
			// For the best user experience, if the trackable is lost
			// for several seconds the video is paused, and will
			// continue playing when the trackable is found again
			if (mSecondsSinceLost > 2.0f)
			{
				VideoPlaybackBehaviour mVideoPlayer = GetComponentInChildren<VideoPlaybackBehaviour>();
					
				if (mVideoPlayer != null && mVideoPlayer.CurrentState == VideoPlayerHelper.MediaState.PLAYING)
				{
					mVideoPlayer.VideoPlayer.Pause();
				}

				// Clearing the flag makes the pause happen once per loss, so a video played again
				// while still lost is not paused a second time.
				mLostTracking = false;
			}

			mSecondsSinceLost += Time.deltaTime;
		}
	}

	#endregion // UNTIY_MONOBEHAVIOUR_METHODS



	#region PUBLIC_METHODS

	/// <summary>
	/// Implementation of the ITrackableEventHandler function called when the
	/// tracking state changes.
	/// </summary>
	public void OnTrackableStateChanged(
		TrackableBehaviour.Status previousStatus,
		TrackableBehaviour.Status newStatus)
	{
		// EXTENDED_TRACKED counts as found here, unlike the menu scripts, which react only to
		// DETECTED and TRACKED.
		if (newStatus == TrackableBehaviour.Status.DETECTED ||
			newStatus == TrackableBehaviour.Status.TRACKED ||
		    newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED)
		{
			OnTrackingFound();
		}
		else
		{
			OnTrackingLost();
		}
	}

	#endregion // PUBLIC_METHODS



	#region PRIVATE_METHODS


	private void OnTrackingFound()
	{
		Renderer[] rendererComponents = GetComponentsInChildren<Renderer>();
		Collider[] colliderComponents = GetComponentsInChildren<Collider>();

		// Enable rendering:
		foreach (Renderer component in rendererComponents)
		{
			component.enabled = true;
		}

		// Enable colliders:
		foreach (Collider component in colliderComponents)
		{
			component.enabled = true;
		}

		Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");

		// Play the video, when tracking is established:
		//Este es el auto play...
		VideoPlaybackBehaviour mVideoPlayer = GetComponentInChildren<VideoPlaybackBehaviour>();
		
		// Only an auto-play video that can render on a texture is touched, and states not listed
		// below, such as PLAYING, are left alone.
		if (mVideoPlayer != null && mVideoPlayer.AutoPlay && mVideoPlayer.VideoPlayer.IsPlayableOnTexture())
		{
			VideoPlayerHelper.MediaState VideoStatus = mVideoPlayer.VideoPlayer.GetStatus();

			if (VideoStatus == VideoPlayerHelper.MediaState.PAUSED || VideoStatus == VideoPlayerHelper.MediaState.READY || VideoStatus == VideoPlayerHelper.MediaState.STOPPED)
			{
				PauseOtherVideos(mVideoPlayer);

				// Resumes from the stored position, so a video paused by Update continues where it
				// stopped.
				mVideoPlayer.VideoPlayer.Play(false, mVideoPlayer.VideoPlayer.GetCurrentPosition());
			}
			else if (VideoStatus == VideoPlayerHelper.MediaState.REACHED_END)
			{
				PauseOtherVideos(mVideoPlayer);

				// A finished video restarts from 0 instead of resuming at its end.
				mVideoPlayer.VideoPlayer.Play(false, 0);
			}
		}
		
		mHasBeenFound = true;
		// Clearing mLostTracking cancels a pending pause if the target returns within two seconds.
		mLostTracking = false;
	}


	private void OnTrackingLost()
	{
		Renderer[] rendererComponents = GetComponentsInChildren<Renderer>();
		Collider[] colliderComponents = GetComponentsInChildren<Collider>();

		// Disable rendering:
		foreach (Renderer component in rendererComponents)
		{
			component.enabled = false;
		}

		// Disable colliders:
		foreach (Collider component in colliderComponents)
		{
			component.enabled = false;
		}

		Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");

		// Update state:
		mLostTracking = true;
		// Restarts the countdown from zero on every loss.
		mSecondsSinceLost = 0;
	}

	private void PauseOtherVideos(VideoPlaybackBehaviour currentVideo)
	{
		// FindObjectsOfType returns only active objects, so videos on inactive objects are not
		// paused.
		VideoPlaybackBehaviour[] videos = (VideoPlaybackBehaviour[]) FindObjectsOfType(typeof(VideoPlaybackBehaviour));

		foreach (VideoPlaybackBehaviour video in videos)
		{
			// The current video is skipped so it is not paused just before it is played.
			if (video != currentVideo && video.CurrentState == VideoPlayerHelper.MediaState.PLAYING) 
			{
				video.VideoPlayer.Pause();
			}
		}
	}
	#endregion // PRIVATE_METHODS
}
