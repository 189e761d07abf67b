/*
 * Choosing a level (jobs 13 to 16): the level buttons, the loading screen, the map select, and the
 * paint and control choices.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelChoiceTests : EngineTest
{
    MoodSelect BuildMoodSelect(out GameObject loading)
    {
        GameObject root = Inactive("MoodSelect");
        MoodSelect mood = root.AddComponent<MoodSelect>();
        mood.Coins = Scenes.Make<Text>("Coins", root.transform);
        for (int i = 1; i <= 2; i++)
        {
            GameObject level = Scenes.Make("Level" + i, root.transform);
            BtnLevel btn = level.AddComponent<BtnLevel>();
            btn.LevelIndex = i;
            btn.MoodSelect = mood;
            Scenes.Make<Button>("bt", level.transform);
            Scenes.Make("UNLOCK", level.transform);
        }
        loading = Inactive("Loading");
        loading.AddComponent<SceneLoader>().sldProgress = Scenes.Make<Slider>("Progress", loading.transform);
        mood.loadObj = loading;
        root.SetActive(true);
        return mood;
    }

    [Fact]
    public void Job13_LevelButtons_LockAboveMaxUnlockLevel_AndTapStartsTheLevel()
    {
        MoodSelect mood = BuildMoodSelect(out GameObject loading);
        Engine.Frame();
        Assert.True(mood.ListBtnLevel[0].BtnClickIn.interactable);
        Assert.False(mood.ListBtnLevel[0].GoUnlock.activeSelf);
        Assert.False(mood.ListBtnLevel[1].BtnClickIn.interactable);
        Assert.True(mood.ListBtnLevel[1].GoUnlock.activeSelf);

        Tap(mood.ListBtnLevel[0].BtnClickIn);

        Assert.True(loading.activeSelf);
        Assert.Equal("Level1", PlayerPrefs.GetString("LevelSceneName"));
        Assert.Equal(1, PlayerPrefs.GetInt("levelIndex"));
        Assert.Contains(PlayerPrefs.GetInt("ShowCarRain", -1), new[] { 0, 3 });
        Assert.True(Logged("[Android] currentActivity.StartLevel(1)"));
        Assert.True(Logged("[Android] currentActivity.StartLevel(Level_1)"));
        Frames(3);
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Job14_LoadingScreen_SliderFollowsTheAsyncLoad()
    {
        SceneManager.LoadScene("Garage");
        GameObject loading = Inactive("Loading");
        SceneLoader loader = loading.AddComponent<SceneLoader>();
        loader.sldProgress = Scenes.Make<Slider>("Progress", loading.transform);
        SceneLoader.sceneToBeLoaded = "Level3";
        loading.SetActive(true);

        Engine.Frame();
        Assert.Equal(0f, loader.sldProgress.value);
        Engine.Frame();
        Assert.Equal(0.9f, loader.sldProgress.value);
        Assert.Equal("Garage", SceneManager.GetActiveScene().name);
        Engine.Frame();
        Assert.Equal("Level3", SceneManager.GetActiveScene().name);
        Assert.True(loader == null);
    }
}
