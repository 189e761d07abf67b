/*
 * Choosing a level and laying it out (jobs 13 to 17): the level buttons, the loading screen, the
 * map select, the paint and control choices, and the level's layout from its row of the table.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// As in the other test classes, objects are wired while inactive and activated last.
/// </summary>
public class LevelChoiceTests : EngineTest
{
    /// <summary>
    /// Builds two level buttons, each with a child Button named bt and a child named UNLOCK that no
    /// field refers to. The tests expect these exposed as BtnClickIn and GoUnlock through
    /// ListBtnLevel.
    /// </summary>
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
        // Kept inactive; tapping a level is expected to show it.
        loading = Inactive("Loading");
        loading.AddComponent<SceneLoader>().sldProgress = Scenes.Make<Slider>("Progress", loading.transform);
        mood.loadObj = loading;
        root.SetActive(true);
        return mood;
    }

    [Fact]
    public void LevelButtons_LockAboveMaxUnlockLevel_AndTapStartsTheLevel()
    {
        MoodSelect mood = BuildMoodSelect(out GameObject loading);
        // With no saved progress, level 1 is expected open and level 2 locked behind its UNLOCK
        // object.
        Engine.Frame();
        Assert.True(mood.ListBtnLevel[0].BtnClickIn.interactable);
        Assert.False(mood.ListBtnLevel[0].GoUnlock.activeSelf);
        Assert.False(mood.ListBtnLevel[1].BtnClickIn.interactable);
        Assert.True(mood.ListBtnLevel[1].GoUnlock.activeSelf);

        Tap(mood.ListBtnLevel[0].BtnClickIn);

        Assert.True(loading.activeSelf);
        Assert.Equal("Level1", PlayerPrefs.GetString("LevelSceneName"));
        Assert.Equal(1, PlayerPrefs.GetInt("levelIndex"));
        // The default -1 lies outside {0, 3}, so the check fails if nothing was saved.
        Assert.Contains(PlayerPrefs.GetInt("ShowCarRain", -1), new[] { 0, 3 });
        Assert.True(Logged("[Android] currentActivity.StartLevel(1)"));
        // Two StartLevel calls are expected, one with the index and one with Level_1.
        Assert.True(Logged("[Android] currentActivity.StartLevel(Level_1)"));
        Frames(3);
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LoadingScreen_SliderFollowsTheAsyncLoad()
    {
        SceneManager.LoadScene("Garage");
        GameObject loading = Inactive("Loading");
        SceneLoader loader = loading.AddComponent<SceneLoader>();
        loader.sldProgress = Scenes.Make<Slider>("Progress", loading.transform);
        // The static scene name is set before activation, which is when the loader starts.
        SceneLoader.sceneToBeLoaded = "Level3";
        loading.SetActive(true);

        Engine.Frame();
        // The first frame shows progress 0 and the second 0.9 with Garage still active. The third
        // switches to Level3, destroying the loader along with the old scene.
        Assert.Equal(0f, loader.sldProgress.value);
        Engine.Frame();
        Assert.Equal(0.9f, loader.sldProgress.value);
        Assert.Equal("Garage", SceneManager.GetActiveScene().name);
        Engine.Frame();
        Assert.Equal("Level3", SceneManager.GetActiveScene().name);
        // Unity's overloaded == reports the destroyed loader as null.
        Assert.True(loader == null);
    }

    [Fact]
    public void MapSelect_ShowsLockPriceAndBestTime_UnlocksWithCoins_AndPages()
    {
        SceneManager.LoadScene("Garage");
        GameObject player = Inactive("Player");
        player.tag = "Player";
        LevelLoader loader = player.AddComponent<LevelLoader>();
        loader.Levels = new[] { Scenes.Make("Map0", player.transform, false), Scenes.Make("Map1", player.transform, false), Scenes.Make("Map2", player.transform, false) };
        player.SetActive(true);
        GameObject root = Inactive("LevelSelect");
        LevelSelect select = root.AddComponent<LevelSelect>();
        Transform t = root.transform;
        select.levelValues = new[] { 0, 500, 800 };
        select.nextBtn = Scenes.Make<Button>("Next", t);
        select.Locks = Scenes.Make("Locks", t);
        select.Shop = Scenes.Make("Shop", t, false);
        select.btn_Prev = Scenes.Make("Prev", t);
        select.Btn_Next = Scenes.Make("NextMap", t);
        select.Coins = Scenes.Make<Text>("Coins", t);
        select.bestTime = Scenes.Make<Text>("BestTime", t);
        select.price = Scenes.Make<Text>("Price", t);
        select.txt_unlock = Scenes.Make<Text>("Unlock", t);
        root.SetActive(true);
        // Level 1 costs 500, against 300 coins held; its best time is 2 minutes 5.7 seconds.
        PlayerPrefs.SetInt("LevelID", 1);
        PlayerPrefs.SetInt("Coins", 300);
        PlayerPrefs.SetFloat("Minutes1", 2);
        PlayerPrefs.SetFloat("Seconds1", 5.7f);
        Engine.Frame();
        // Here the first frame alone is expected not to show the saved map; ReFreshMes does.
        Assert.False(loader.Levels[1].activeSelf);

        select.ReFreshMes();
        Assert.True(loader.Levels[1].activeSelf);
        Assert.Equal("300", select.Coins.text);
        Assert.True(select.Locks.activeSelf);
        Assert.False(select.nextBtn.interactable);
        Assert.Equal("500", select.price.text);
        Assert.Equal(Color.red, select.price.color);
        Assert.Equal("LOCKED", select.txt_unlock.text);
        // 5.7 seconds shows without the fraction and zero-padded: 02:05.
        Assert.Equal("02:05", select.bestTime.text);

        // Short of coins, unlocking is expected to open the shop and take nothing.
        select.ClickUnLock();
        Assert.True(select.Shop.activeSelf);
        Assert.Equal(300, PlayerPrefs.GetInt("Coins"));
        PlayerPrefs.SetInt("Coins", 1300);
        select.ClickUnLock();
        // 1300 minus the 500 price leaves 800, and Level1 is saved as 3.
        Assert.Equal(800, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(3, PlayerPrefs.GetInt("Level1"));
        Assert.False(select.Locks.activeSelf);
        Assert.True(select.nextBtn.interactable);

        select.ClickNextBtn();
        // LevelID 2 is the last of the three maps, so the next arrow hides and a further Next is
        // expected to stay at 2.
        Assert.Equal(2, PlayerPrefs.GetInt("LevelID"));
        Assert.False(loader.Levels[1].activeSelf);
        Assert.True(loader.Levels[2].activeSelf);
        Assert.False(select.Btn_Next.activeSelf);
        select.ClickNextBtn();
        Assert.Equal(2, PlayerPrefs.GetInt("LevelID"));
        select.ClickPrevBtn();
        select.ClickPrevBtn();
        Assert.Equal(0, PlayerPrefs.GetInt("LevelID"));
        Assert.False(select.btn_Prev.activeSelf);
        // Back is expected to hide map 0, the one shown at that point.
        select.ClickBackBtn();
        Assert.False(loader.Levels[0].activeSelf);
    }

    [Fact]
    public void LevelLoader_InALevelScene_ShowsTheSavedLevelAndDetachesIt()
    {
        // In a level scene the first frame is expected to show the saved map and take it off the
        // player. In the Garage case of the map select test, ReFreshMes shows it instead.
        SceneManager.LoadScene("Level4");
        PlayerPrefs.SetInt("LevelID", 1);
        GameObject player = Inactive("Player");
        LevelLoader loader = player.AddComponent<LevelLoader>();
        loader.Levels = new[] { Scenes.Make("Map0", player.transform, false), Scenes.Make("Map1", player.transform, false) };
        player.SetActive(true);
        Engine.Frame();
        Assert.True(loader.Levels[1].activeSelf);
        Assert.Null(loader.Levels[1].transform.parent);
        Assert.False(loader.Levels[0].activeSelf);
    }

    [Fact]
    public void TruckPaint_AndControlScheme()
    {
        Color[] colors = { Color.white, Color.red, Color.yellow };
        PlayerPrefs.SetInt("TruckID", 2);
        // TruckColor2 holds the color index for truck 2, and index 2 of the list is yellow.
        PlayerPrefs.SetInt("TruckColor2", 2);
        GameObject truck = Inactive("Truck");
        truck.tag = "Player";
        ColorLoader paint = Scenes.Make<ColorLoader>("Body", truck.transform);
        paint.Colors = colors;
        paint.CarID = "2";
        paint.mat = new Material(Shader.Find("Standard"));
        truck.SetActive(true);
        Engine.Frame();
        Assert.Equal(Color.yellow, paint.mat.color);
        ColorPicker picker = new GameObject("Picker").AddComponent<ColorPicker>();
        picker.Colors = colors;
        // The picker holds no reference to the paint, yet both the saved index and the material
        // are expected to change at once.
        picker.SetColor(1);
        Assert.Equal(1, PlayerPrefs.GetInt("TruckColor2"));
        Assert.Equal(Color.red, paint.mat.color);

        GameObject panel = Inactive("Controls");
        ControllSelection controls = panel.AddComponent<ControllSelection>();
        controls.texts = new Text[2];
        for (int i = 0; i < 2; i++)
        {
            Image button = Scenes.Make<Image>("Button" + i, panel.transform);
            controls.texts[i] = Scenes.Make<Text>("Text", button.transform);
        }
        panel.SetActive(true);
        Engine.Frame();
        // Choosing scheme 1 saves it and marks its button CURRENT in gray; the other button reads
        // USE and stays white.
        controls.SelectControl(1);
        Assert.Equal(1, PlayerPrefs.GetInt("Controll"));
        Assert.Equal("USE", controls.texts[0].text);
        Assert.Equal("CURRENT", controls.texts[1].text);
        Assert.Equal(Color.gray, controls.texts[1].color);
        // The Text is a child of its button, so GetComponentInParent finds the button's Image.
        Assert.Equal(Color.gray, controls.texts[1].GetComponentInParent<Image>().color);
        Assert.Equal(Color.white, controls.texts[0].GetComponentInParent<Image>().color);
    }

    [Fact]
    public void LevelLayout_TakesTheLevelsRow()
    {
        // Level index 2 selects the row whose values the asserts below expect.
        PlayerData.Instace.SetCurLevelIndex(2);
        GameObject level = Inactive("Level");
        LevelConfig config = level.AddComponent<LevelConfig>();
        Transform t = level.transform;
        config.CurItemManager = Scenes.Make<ItemManager>("Item-Triggers", t);
        config.ItemTriggerRoot = Scenes.Make("ItemTriggerRoot", t).transform;
        config.SpawnPoint = Scenes.Make("SpawnPoint", t).transform;
        config.FinishTrigger = Scenes.Make("FinishTrigger", t).transform;
        config.WinEffect = Scenes.Make("WinEffect", config.FinishTrigger).transform;
        config.WinEffect.localPosition = new Vector3(0, 7, 0);
        config.CalculateItems = Scenes.Make("CalculateItems", t).transform;
        // The checks follow activation with no frame in between, so the layout is expected to be
        // complete on activation.
        level.SetActive(true);

        Assert.Equal(new Vector3(20, 1, -10), config.SpawnPoint.position);
        Assert.Equal(new Vector3(0, 30, 0), config.SpawnPoint.eulerAngles);
        Assert.Equal(new Vector3(40, 0, 80), config.FinishTrigger.localPosition);
        Assert.Equal(new Vector3(0, 20, 0), config.FinishTrigger.localEulerAngles);
        Assert.Equal(new Vector3(2, 2, 1), config.FinishTrigger.localScale);
        // The win effect is a child of the finish trigger. It takes the trigger's x 40 and z 80
        // and keeps its own height 7.
        Assert.Equal(new Vector3(40, 7, 80), config.WinEffect.localPosition);
        Assert.Equal(new Vector3(-6, 0, 12), config.CalculateItems.localPosition);
        Assert.Equal(new Vector3(0, 10, 0), config.CalculateItems.localEulerAngles);
        Assert.Equal(new Vector3(1, 1, 2), config.CalculateItems.localScale);
        // The clone is found under ItemTriggerRoot by the name Unity gives copies, with the
        // "(Clone)" suffix.
        Transform trigger = config.ItemTriggerRoot.Find("ItemTriggers(Clone)");
        Assert.True(trigger.gameObject.activeInHierarchy);
        Assert.Equal(Vector3.zero, trigger.localPosition);
        Assert.Equal(new[] { 1, 2, 3 }, config.CurItemManager._stages);
    }
}
