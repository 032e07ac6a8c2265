/*
 * Checks the video card scripts. A target using TrackableEventHandler shows and plays its video
 * child when found and hides it when lost. Found again, it resumes a paused video or restarts a
 * finished one, it pauses other cards' videos, and it pauses once after a long loss. A fullscreen
 * toggle in the menu restarts the playing video in fullscreen. Video reads the VideoPlayerHelper
 * held by a child's VideoPlaybackBehaviour, and time passes through "frames n dt" commands.
 */
using UnityEngine;
using Xunit;
using MediaState = VideoPlayerHelper.MediaState;

public class VideoTests : HostTest
{
    VideoPlayerHelper Video(string card, string clip)
    {
        return Child(card, clip).GetComponent<VideoPlaybackBehaviour>().VideoPlayer;
    }

    bool Shown(string card, string child)
    {
        // A child counts as shown only if both its Renderer and its Collider are enabled, so one
        // of them alone is not enough.
        return Child(card, child).GetComponent<Renderer>().enabled && Child(card, child).GetComponent<Collider>().enabled;
    }

    [Fact]
    public void FoundCardShowsAndPlaysItsVideoAndLostHidesIt()
    {
        Run("target card TrackableEventHandler video:clip cube");
        Assert.False(Shown("card", "clip") || Shown("card", "cube"));
        Run("status card TRACKED");
        Assert.True(Shown("card", "clip") && Shown("card", "cube"));
        Assert.Equal(MediaState.PLAYING, Video("card", "clip").GetStatus());
        Run("status card NOT_FOUND");
        Assert.False(Shown("card", "clip") || Shown("card", "cube"));
    }

    [Fact]
    public void FoundResumesAPausedVideoFromItsPositionAndAFinishedOneFromZero()
    {
        Run("target card TrackableEventHandler video:clip", "status card TRACKED", "frames 30 0.1");
        // The clip plays for 30 × 0.1 = 3 s, then stays lost for 5 × 0.5 = 2.5 s, past the
        // two-second limit, so it is paused.
        Run("status card NOT_FOUND", "frames 5 0.5");
        Assert.Equal(MediaState.PAUSED, Video("card", "clip").GetStatus());
        float position = Video("card", "clip").GetCurrentPosition();
        // EXTENDED_TRACKED counts as found. Playback resumes within 0.1 s of the position it was
        // paused at, not from zero.
        Run("status card EXTENDED_TRACKED");
        Assert.Equal(MediaState.PLAYING, Video("card", "clip").GetStatus());
        Assert.InRange(Video("card", "clip").GetCurrentPosition(), position, position + 0.1f);

        // A further 20 × 0.5 = 10 s of play runs the clip to its end.
        Run("frames 20 0.5");
        Assert.Equal(MediaState.REACHED_END, Video("card", "clip").GetStatus());
        // Once the end is reached, a lost-then-found cycle restarts the clip near zero instead of
        // leaving it at the end.
        Run("status card NOT_FOUND", "status card TRACKED");
        Assert.Equal(MediaState.PLAYING, Video("card", "clip").GetStatus());
        Assert.InRange(Video("card", "clip").GetCurrentPosition(), 0f, 0.1f);
    }

    [Fact]
    public void FoundPausesTheOtherPlayingVideo()
    {
        Run("target one TrackableEventHandler video:clip", "target two TrackableEventHandler video:clip");
        // Both cards hold a child named clip. Finding the second card pauses the first card's
        // video, which was playing.
        Run("status one TRACKED", "status two DETECTED");
        Assert.Equal(MediaState.PAUSED, Video("one", "clip").GetStatus());
        Assert.Equal(MediaState.PLAYING, Video("two", "clip").GetStatus());
    }

    [Fact]
    public void LostForMoreThanTwoSecondsPausesThePlayingVideoOnce()
    {
        // Four frames of 0.5 s make exactly 2 s lost, which is not more than two seconds, so the
        // clip keeps playing.
        Run("target card TrackableEventHandler video:clip", "status card TRACKED", "status card NOT_FOUND", "frames 4 0.5");
        Assert.Equal(MediaState.PLAYING, Video("card", "clip").GetStatus());
        Run("frames 1 0.5");
        Assert.Equal(MediaState.PAUSED, Video("card", "clip").GetStatus());
        // The clip is played by hand after the automatic pause. Four more frames leave it playing,
        // so the pause happens only once per loss.
        Video("card", "clip").Play(false, 0);
        Run("frames 4 0.5");
        Assert.Equal(MediaState.PLAYING, Video("card", "clip").GetStatus());
    }

    [Fact]
    public void FullscreenToggleRestartsThePlayingVideoFullscreenAndClosesTheMenu()
    {
        Run("target card TrackableEventHandler video:clip", "status card TRACKED", "frames 10 0.1");
        Run("object camera PlayVideo", "object options VideoPlaybackMenuOptions", "toggle options Fullscreen on");
        VideoPlaybackBehaviour clip = Child("card", "clip").GetComponent<VideoPlaybackBehaviour>();
        // ToggleFullscreenMode is called directly after the Fullscreen toggle has been switched
        // on, while the clip has played for 1 s.
        host.Find("options").GetComponent<VideoPlaybackMenuOptions>().ToggleFullscreenMode();
        // Right after the call, the clip is paused and rewound to zero with the busy icon shown,
        // and is not fullscreen yet.
        Assert.Equal(MediaState.PAUSED, clip.CurrentState);
        Assert.Equal(0f, clip.VideoPlayer.GetCurrentPosition());
        Assert.True(clip.IsBusyIconShown);
        Assert.False(clip.VideoPlayer.IsFullscreen);
        // The switch happens on the next frame: playing fullscreen, with the menu closed and the
        // screen in LandscapeLeft.
        PlayerLoop.RunFrame(0.02f);
        Assert.Equal(MediaState.PLAYING, clip.CurrentState);
        Assert.True(clip.VideoPlayer.IsFullscreen);
        Assert.True(host.Find("options").GetComponent<MenuOptions>().IsClosed);
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
    }

    [Theory]
    [InlineData("toggle options Fullscreen off", "status card TRACKED")]
    [InlineData("toggle options Fullscreen on", "status card NOT_FOUND")]
    [InlineData("toggle options Other on", "status card TRACKED")]
    public void WithoutTheToggleOnOrAPlayingVideoNothingPlaysFullscreenButTheMenuCloses(string toggle, string status)
    {
        Run("target card TrackableEventHandler video:clip", "object camera PlayVideo", "object options VideoPlaybackMenuOptions");
        // The three rows are: toggle off, card lost so nothing plays, and a toggle named Other.
        // None of them plays fullscreen, but the menu closes each time.
        Run(toggle, status, "call options ToggleFullscreenMode");
        Assert.False(Video("card", "clip").IsFullscreen);
        Assert.True(host.Find("options").GetComponent<MenuOptions>().IsClosed);
    }
}
