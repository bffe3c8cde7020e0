/*
 * Starts the main menu and checks level buttons, camera panning and orbit, external links and
 * screen scaling. Saved progress is set through PlayerPrefs before the start, and scene changes
 * are read from Play.loaded or Host.scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Takes the second GUITexture under a level button, the one that shows its star count.
    /// </summary>
    static Texture Stars(string button) => ((GUITexture)Host.Find(button).GetComponentsInChildren(typeof(GUITexture))[1]).texture;

    [Fact]
    public void LevelButtonShowsSavedProgressAndLoadsTheLevelThroughLoading()
    {
        PlayerPrefs.SetString("EstadoNivel2", "unlocked");
        PlayerPrefs.SetInt("EstrellasNivel2", 3);
        Play.Start("main_menu");
        Assert.Equal("BotonLevel2", Play.Get<GUITexture>("Level2").texture.name);
        Assert.Equal("Stars_3", Stars("Level2").name);
        Host.Tap("Level2");
        // The chosen scene is left in GameManager.levelToLoad for the loading scene to open.
        Assert.Equal("level_2", GameManager.levelToLoad);
        Assert.Equal(new[] { "main_menu", "loading", "level_2" }, Play.loaded);
    }

    [Fact]
    public void LockedLevelShowsThePadlockAndIgnoresClickAndTouch_Level1IsAlwaysOpenToATouch()
    {
        Play.Start("main_menu");
        Assert.Equal("BotonLevelCandado", Play.Get<GUITexture>("Level3").texture.name);
        Assert.Equal("Stars_0", Stars("Level3").name);
        Assert.Equal("BotonLevel1", Play.Get<GUITexture>("Level1").texture.name);
        Host.Tap("Level3");
        Host.Touch("Level3");
        Assert.Equal(new[] { "main_menu" }, Play.loaded);
        Host.Touch("Level1");
        // Level 1 needs no saved state, so a touch opens it directly.
        Assert.Equal("level_1", Host.scene);
    }

    [Fact]
    public void LoadingLoadsTheSceneGameManagerNames()
    {
        // The HOME scene alone loads whatever name levelToLoad holds.
        GameManager.levelToLoad = "main_menu";
        Play.Start("HOME");
        Assert.Equal(new[] { "HOME", "main_menu" }, Play.loaded);
    }

    [Fact]
    public void PanGlidesTheCameraToTheNextPlaceWithTheButtonsHiddenUntilItArrives()
    {
        Play.Start("main_menu");
        Transform camera = Host.Find("MenuCamera").transform;
        Host.Tap("Right");
        // Halfway through the glide the buttons are hidden and the camera is between places; after
        // 60 frames it rests 15 units on.
        Host.Step(30);
        Assert.False(Host.Find("Botones").activeSelf);
        Assert.InRange(camera.position.x, 1, 14);
        Host.Step(30);
        Assert.Equal(15, camera.position.x, 3);
        Assert.True(Host.Find("Left").activeInHierarchy && Host.Find("Right").activeInHierarchy);
    }

    [Fact]
    public void EachPanButtonIsHiddenAtItsEndOfTheRow()
    {
        Play.Start("main_menu");
        Assert.False(Host.Find("Left").activeSelf);
        Assert.True(Host.Find("Right").activeSelf);
        Host.Tap("Right");
        Host.Step(60);
        Host.Tap("Right");
        Host.Step(60);
        // Two pans of 15 reach the last place at x = 30, where Right hides and Left shows.
        Assert.Equal(30, Host.Find("MenuCamera").transform.position.x, 3);
        Assert.True(Host.Find("Left").activeSelf);
        Assert.False(Host.Find("Right").activeSelf);
    }

    [Fact]
    public void OrbitTurnsBackAtItsBounds()
    {
        Play.Start("main_menu");
        Transform camera = Host.Find("MenuCamera").transform;
        // A yaw just past either bound, 331 or 229, is expected to come back inside it within two
        // frames.
        camera.eulerAngles = new Vector3(0, 331, 0);
        Host.Step(2);
        Assert.InRange(camera.eulerAngles.y, 330, 331);
        camera.eulerAngles = new Vector3(0, 229, 0);
        Host.Step(2);
        Assert.InRange(camera.eulerAngles.y, 229, 230);
    }

    [Fact]
    public void RateOpensTheStorePageOnceOnATouch()
    {
        Play.Start("main_menu");
        // A click-like tap does nothing here; the first of two touches opens the page, and the
        // second does not open it again.
        Host.Tap("Rate");
        Assert.Empty(Application.openedURLs);
        Host.Touch("Rate");
        Host.Touch("Rate");
        Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.pridera.monstertruckparking" }, Application.openedURLs);
    }

    [Fact]
    public void MoreGamesOpensThePortalOnceOnAClickOrTouch()
    {
        Play.Start("main_menu");
        // Holding for three frames and then touching still opens the portal only once.
        Host.Hold("MoreGames", 3);
        Host.Touch("MoreGames");
        Assert.Equal(new[] { "http://www.games-portal.example/?g=monstertruck" }, Application.openedURLs);
    }

    [Fact]
    public void ResizeFillsTheScreenWithTheBackgroundAndScalesTheRestFrom480x320()
    {
        (Screen.width, Screen.height) = (960, 640);
        try
        {
            Play.Start("main_menu");
            Assert.Equal(new Rect(-480, -320, 960, 640), Play.Get<GUITexture>("Background").pixelInset);
            Assert.Equal(new Rect(-64, -32, 128, 64), Play.Get<GUITexture>("Rate").pixelInset);
        }
        finally
        {
            (Screen.width, Screen.height) = (480, 320);
        }
    }
}
