/*
 * Checks the app-level scripts through Host commands: a virtual-button card that swaps two models,
 * the main menu and exit buttons, the back key, and the landscape lock. Each test builds its
 * objects with Run, drives input or frames through PlayerLoop, and then reads the requested scene,
 * the quit flag or the orientation that SceneManager, Application and Screen keep.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class AppTests : HostTest
{
    [Fact]
    public void CoveringAVirtualButtonShowsItsModel()
    {
        Run("target card VirtualButtonEventHandler button:boton3 button:boton4 button:boton5 modelo1 modelo2");
        // One press and release of boton3 is enough to show modelo1 and keep modelo2 hidden.
        Run("press card boton3", "release card boton3");
        Assert.True(Child("card", "modelo1").activeSelf && !Child("card", "modelo2").activeSelf);
        // boton5 is pressed but not released, so the assertion after this line expects the swap to
        // modelo2 while that button is still covered.
        Run("press card boton4", "release card boton4", "press card boton5");
        Assert.True(!Child("card", "modelo1").activeSelf && Child("card", "modelo2").activeSelf);
    }

    [Theory]
    [InlineData("GoToMainMenu", "menu_principal", false)]
    [InlineData("GoToARCamera", "escenaNumeros10-19", false)]
    [InlineData("ExitApplication", null, true)]
    public void MainMenuButtons(string method, string scene, bool quits)
    {
        // ExitApplication expects no requested scene (null) and a quit, while the other two rows
        // expect a scene and no quit.
        Run("object main menu", "call main " + method);
        Assert.Equal(scene, SceneManager.RequestedScene);
        Assert.Equal(quits, Application.QuitRequested);
    }

    [Fact]
    public void ExitButtonQuits()
    {
        // The method name keluar is called as it stands on the BotonSalir script.
        Run("object exit BotonSalir", "call exit keluar");
        Assert.True(Application.QuitRequested);
    }

    [Theory]
    [InlineData(RuntimePlatform.Android, true)]
    [InlineData(RuntimePlatform.LinuxPlayer, false)]
    public void BackKeyQuitsOnAndroidWhenReleased(RuntimePlatform platform, bool quits)
    {
        Application.platform = platform;
        Run("object app Salir");
        // Holding Escape for one frame must not quit yet. Only the frame after the release may
        // quit, and only on Android, as the LinuxPlayer row expects false.
        PlayerLoop.Key(KeyCode.Escape, true);
        PlayerLoop.RunFrame(0.02f);
        Assert.False(Application.QuitRequested);
        PlayerLoop.Key(KeyCode.Escape, false);
        PlayerLoop.RunFrame(0.02f);
        Assert.Equal(quits, Application.QuitRequested);
    }

    [Fact]
    public void BackKeyPressedReturnsToTheMainMenu()
    {
        Run("object app backPress");
        // Unlike Salir, backPress acts while the key is down: one frame with Escape held already
        // requests menu_principal.
        PlayerLoop.Key(KeyCode.Escape, true);
        PlayerLoop.RunFrame(0.02f);
        Assert.Equal("menu_principal", SceneManager.RequestedScene);
    }

    [Fact]
    public void OrientationLocksLandscapeAtStartAndTheMenuKeepsItEveryFrame()
    {
        Run("object app orientation");
        // The lock is already in place once the object is made, before any frame runs.
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
        Screen.orientation = ScreenOrientation.Portrait;
        Run("object menu orientacionMenu");
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
        // After the menu script forces landscape on creation, portrait is set again to show that a
        // single frame restores LandscapeLeft.
        Screen.orientation = ScreenOrientation.Portrait;
        PlayerLoop.RunFrame(0.02f);
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
    }
}
