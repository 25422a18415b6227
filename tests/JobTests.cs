/*
 * Drives Player.Command the way a user would and checks engine state, the console text captured in
 * output, and the art shown by named objects. The constructor resets the static state that tests
 * share, sends Console to a new writer and opens scene 0, so every test starts in Menu. Run feeds
 * commands in order, each ending in a frame. Shown and Clickable look objects up by name and see
 * only active ones.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Engine state is static, as in Unity.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job of shared/JOBS.md, then the rules they rest on, through the player's scenes and input.
public class JobTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each writer holds one test's text.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public JobTests()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        AudioListener.pause = false;
        Application.quitRequested = false;
        // WorldUnlock.num is static and outlives scenes, so it is reset here along with the
        // engine's fields.
        WorldUnlock.num = 1;
        Screen.height = 800;
        // The writer is set before Open, so the "scene Menu" line is captured.
        Console.SetOut(output);
        Player.Open();
    }

    static void Run(params string[] lines)
    {
        foreach (var line in lines)
        {
            Player.Command(line);
        }
    }

    static string Shown(string name)
    {
        var o = GameObject.Find(name);
        // A hidden or missing object makes Find return null, so this throws and fails the test.
        return o.GetComponent<GUITexture>() ? o.GetComponent<GUITexture>().texture.name : o.renderer.material.mainTexture.name;
    }

    static bool Clickable(string name)
    {
        return GameObject.Find(name).collider.enabled;
    }

    [Fact]
    public void PlayOpensWorldSelectionAndBackQuitsTheMenu()
    {
        Run("down Play");
        // The art is checked after the down frame and before the release.
        Assert.Equal("Play pressed", Shown("Play"));
        Assert.Contains("sound click", output.ToString());
        Run("up Play");
        Assert.Equal("WorldSelection", Application.loadedLevelName);
        Assert.NotNull(GameObject.Find("World1"));
        // In the Menu scene, Escape is expected to set quitRequested.
        Run("load Menu", "key Escape");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void CreditsOpensTheCreditsScene()
    {
        Run("click Credits");
        Assert.Equal("Credits", Application.loadedLevelName);
        Assert.NotNull(GameObject.Find("Back"));
    }

    [Fact]
    public void RateOpensTheStorePage()
    {
        Run("click Rate");
        Assert.Contains("open https://play.google.com/store/apps/details?id=", output.ToString());
        // After the click the art is back to the released image.
        Assert.Equal("Rate", Shown("Rate"));
    }

    [Fact]
    public void MoreShowsTheMoreGamesPanel()
    {
        // MoreGames starts hidden, so Find cannot see it.
        Assert.Null(GameObject.Find("MoreGames"));
        Run("click More");
        Assert.NotNull(GameObject.Find("MoreGames"));
    }

    [Fact]
    public void SoundMutesAndUnmutes()
    {
        Run("click Sound");
        Assert.True(AudioListener.pause);
        Assert.Equal("MUTE", Shown("Sound"));
        Run("click Sound");
        Assert.False(AudioListener.pause);
        Assert.Equal("SPEAKER", Shown("Sound"));
    }

    [Fact]
    public void WorldsUpToTheSavedIndexOpen()
    {
        // A saved world index of 1 should open World2 and leave World3 locked.
        PlayerPrefs.SetInt("world", 1);
        Run("load WorldSelection");
        Assert.Equal("World2", Shown("World2"));
        Assert.True(Clickable("World2"));
        Assert.Equal("World3 locked", Shown("World3"));
        Assert.False(Clickable("World3"));
        Assert.Equal(2, WorldUnlock.num);
    }

    [Fact]
    public void BackButtonsReturn()
    {
        Run("load WorldSelection", "click Back");
        Assert.Equal("Menu", Application.loadedLevelName);
        Run("load LevelSelection", "click Back");
        Assert.Equal("WorldSelection", Application.loadedLevelName);
    }

    [Fact]
    public void LevelsUpToTheSavedIndexOpen()
    {
        // A saved w1 of 2 should open level 3 and lock level 4.
        PlayerPrefs.SetInt("w1", 2);
        Run("load LevelSelection");
        Assert.Equal("level 3", Shown("3"));
        Assert.True(Clickable("3"));
        Assert.Equal("locked", Shown("4"));
        Assert.False(Clickable("4"));
    }

    [Fact]
    public void PickingALevelLoadsItInTheLastOpenWorld()
    {
        PlayerPrefs.SetInt("world", 1);
        // Saved world 1 means the second world, so level 1 there is w21.
        Run("load WorldSelection", "load LevelSelection", "click 1");
        Assert.Equal("w21", Application.loadedLevelName);
    }

    [Fact]
    public void CompletingLevelTenOfWorldOneSavesItAndOpensWorldTwo()
    {
        // show sends OnEnable to the menu and its LevelComplete. A win at w13 must not lower the
        // saved 10.
        Run("load w110", "show GameWonMenu");
        Assert.Equal(10, PlayerPrefs.GetInt("w1"));
        Assert.Equal(1, PlayerPrefs.GetInt("world"));
        Run("load w13", "show GameWonMenu");
        Assert.Equal(10, PlayerPrefs.GetInt("w1"));
    }

    [Fact]
    public void NextLoadsTheNextLevel()
    {
        Run("load w15", "show GameWonMenu", "click Next");
        Assert.Equal("w16", Application.loadedLevelName);
    }

    [Fact]
    public void PauseStopsTimeAndShowsThePauseMenu()
    {
        Run("load w11", "click pauseBtn");
        Assert.Equal(0f, Time.timeScale);
        Assert.NotNull(GameObject.Find("Resume"));
    }

    [Fact]
    public void ResumeRunsTimeAndHidesThePauseMenu()
    {
        Run("load w11", "click pauseBtn", "click Resume");
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(GameObject.Find("Resume"));
    }

    [Fact]
    public void ReplayReloadsTheLevelWithTimeRunning()
    {
        Run("load w12", "click pauseBtn", "click Replay");
        Assert.Equal(1f, Time.timeScale);
        // Frame prints one "scene" line each time a scene opens, so two lines mean the level was
        // reloaded.
        Assert.Equal(2, output.ToString().Split('\n').Count(line => line.Trim() == "scene w12"));
        Assert.Null(GameObject.Find("Resume"));
    }

    [Fact]
    public void HomeOpensTheMenuWithTimeRunning()
    {
        Run("load w11", "click pauseBtn", "click home");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void ScreenHeightSqueezesTheBackground()
    {
        Run("screen 1136", "load Menu");
        Assert.Equal(0.68f, GameObject.Find("Background").transform.localScale.x);
    }

    [Fact]
    public void ClickConnectsToPlayServices()
    {
        // These are top-left coordinates, and Command flips them for Input.
        Run("gui 20 80");
        Assert.Contains("Player Connected Event received", output.ToString());
    }

    [Fact]
    public void ReleasingPlayOffTheButtonLoadsNothing()
    {
        // The release lands on Sound, so Play gets OnMouseUp only and no level loads.
        Run("down Play", "up Sound");
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Equal("Play", Shown("Play"));
    }

    [Fact]
    public void ALockedLevelTakesNoClick()
    {
        // With nothing saved, level 2 is locked and its collider is off, so MouseDown ignores it.
        Run("load LevelSelection", "click 2");
        Assert.Equal("LevelSelection", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(2, "w210", "w2", 10, 2)]
    [InlineData(1, "w19", "w1", 9, 0)]
    [InlineData(3, "w310", "w3", 10, 0)]
    public void LevelCompleteOpensAWorldOnlyAtLevelTenOfWorldsOneAndTwo(int world, string level, string key, int saved, int openWorld)
    {
        WorldUnlock.num = world;
        Run("load " + level, "show GameWonMenu");
        Assert.Equal(saved, PlayerPrefs.GetInt(key));
        Assert.Equal(openWorld, PlayerPrefs.GetInt("world"));
    }

    [Fact]
    public void SoundIgnoresOtherArtAndShowsMuteWhenASceneStartsMuted()
    {
        // The art is set directly, with no frame, before the click.
        GameObject.Find("Sound").GetComponent<GUITexture>().texture = new Texture2D { name = "other" };
        Run("click Sound");
        Assert.False(AudioListener.pause);
        Assert.Equal("other", Shown("Sound"));
        AudioListener.pause = true;
        Run("load Menu");
        Assert.Equal("MUTE", Shown("Sound"));
    }

    [Fact]
    public void EscapeInALevelPausesThenResumes()
    {
        Run("load w11", "key Escape");
        Assert.Equal(0f, Time.timeScale);
        Assert.NotNull(GameObject.Find("Resume"));
        Run("key Escape");
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(GameObject.Find("Resume"));
        Assert.Equal("w11", Application.loadedLevelName);
    }

    [Fact]
    public void ThePauseButtonHidesWhileTheWonMenuShows()
    {
        Run("load w11", "show GameWonMenu");
        Assert.Null(GameObject.Find("pauseBtn"));
    }

    [Fact]
    public void EscapeOnHomeOpensTheMenuByItsLowerCaseName()
    {
        Run("load w11", "click pauseBtn", "show GameOverMenu", "key Escape");
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void AnotherScreenHeightKeepsTheScale()
    {
        // The constructor reset the height to 800.
        Assert.Equal(1f, GameObject.Find("Background").transform.localScale.x);
    }
}
