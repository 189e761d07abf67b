/*
 * The menu scene "Garage" (jobs 1 to 12): the start, the start screen and panel navigation, daily
 * sign-in, pop-up windows, free coins, rating, shop and exchange, gift bag, test keys, back key,
 * version and links; the earlier MainUtility fix (Chinese sign-in toast, gift bag countdown); then
 * the tables these jobs rest on: sign-in rewards, free-coin cool-down and video rewards.
 */
using System;
using System.Globalization;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test reads coins straight from PlayerPrefs and checks them against the 1400 a first run
/// stores, so every reward below is traced as a sum from that start: 1400 + 300 = 1700, 1400 + 50 =
/// 1450, 1400 + 9000 = 10400.
/// </summary>
public class MenuTests : EngineTest
{
    /// <summary>
    /// Switches CurrentUICulture to the named culture for the body and restores the saved one in
    /// finally. A failing assertion inside the body therefore does not leave the culture changed
    /// for the tests that run after it.
    /// </summary>
    static void InCulture(string name, Action test)
    {
        CultureInfo saved = CultureInfo.CurrentUICulture;
        CultureInfo.CurrentUICulture = new CultureInfo(name);
        try
        {
            test();
        }
        finally
        {
            CultureInfo.CurrentUICulture = saved;
        }
    }

    /// <summary>The real start: scene "FirstIn", whose script loads the Garage.</summary>
    static void StartFromFirstIn()
    {
        Scenes.Register();
        SceneManager.LoadScene("FirstIn");
        // Three frames let FirstIn load and the load it starts take effect before callers check
        // the active scene.
        Frames(3);
    }

    /// <summary>
    /// Looks up a window under "BasePopUpWin/Bg". The name may itself be a path, as in
    /// "TipsPanel/Tips_Coin". Transform.Find returns null for a missing path, so a wrong name
    /// throws on .gameObject and fails the test.
    /// </summary>
    static GameObject PopUp(MainUtility mu, string name)
    {
        return mu.transform.Find("BasePopUpWin/Bg/" + name).gameObject;
    }

    /// <summary>
    /// Delivers a callback the way the Java side does, by SendMessage to the object named "Global".
    /// GameObject.Find only sees active objects, so Global must exist and be active.
    /// </summary>
    static void Java(string method, string arg)
    {
        GameObject.Find("Global").SendMessage(method, arg);
    }

    /// <summary>Moves the stored time of the last free-coin video the given seconds back.</summary>
    static void MoveFreeGoldStamp(int seconds)
    {
        // The stored stamp is an integer count of seconds, so subtracting makes the last video
        // look that many seconds older. Calls build on the stored value: MoveFreeGoldStamp(10)
        // followed by MoveFreeGoldStamp(169) takes 179 seconds off the cool-down.
        PlayerPrefs.SetInt(PlayerPrefsNames.LastFreeGoldRecordStamp, PlayerPrefsTools.LastFreeGoldDate - seconds);
    }

    static int Coins
    {
        // PlayerPrefs.GetInt returns 0 for a key that is not set.
        get { return PlayerPrefs.GetInt("Coins"); }
    }

    [Fact]
    public void Start_FirstRunStoresDefaults_SecondRunKeepsThem()
    {
        // Under an en-US UI culture the first run picks English, as the Languages and
        // CurrentLanguage checks show.
        InCulture("en-US", () =>
        {
            StartFromFirstIn();

            Assert.Equal("Garage", SceneManager.GetActiveScene().name);
            Assert.Equal(1400, Coins);
            Assert.Equal(3, PlayerPrefs.GetInt("Level0"));
            Assert.Equal(1, PlayerPrefs.GetInt("Controll"));
            Assert.Equal((int)LanguageType.English, PlayerPrefs.GetInt("Languages"));
            Assert.Equal("English", I2.Loc.LocalizationManager.CurrentLanguage);
            string firstInTime = PlayerPrefs.GetString("FirstInTime");
            // FirstInTime is stored as a moment about a day ahead. The range 23.9 to 24 hours
            // allows for the time spent between storing it and parsing it here.
            TimeSpan ahead = DateTime.Parse(firstInTime) - DateTime.Now;
            Assert.InRange(ahead.TotalHours, 23.9, 24);

            // If the second start wrote the defaults again, coins would return to 1400 and
            // FirstInTime would move. Keeping 50 and the same string shows the defaults are
            // written only on the first run.
            PlayerPrefs.SetInt("Coins", 50);
            StartFromFirstIn();

            Assert.Equal("Garage", SceneManager.GetActiveScene().name);
            Assert.Equal(50, Coins);
            Assert.Equal(firstInTime, PlayerPrefs.GetString("FirstInTime"));
        });
    }

    [Fact]
    public void StartScreen_OpensMenu_AndIntentRewardIsShownThenTaken()
    {
        Scenes.Register();
        SceneManager.LoadScene("FirstIn");
        // Only one frame passes before the callback, so it arrives while FirstIn is still the
        // scene and the 300 is held rather than paid. Frames(2) then lets the Garage come up.
        Engine.Frame();
        Java("OpenFromNotifyCallBack", "300");
        Frames(2);
        MainUtility mu = MainUtility.Instance;

        Tap("ScreenStart");

        Assert.True(GameObject.Find("StartPanel") == null);
        Assert.True(mu.transform.Find("MainPanel/CarSelect").gameObject.activeInHierarchy);
        Assert.Equal(ExitGame.PANELSORT.MenuPanel, ExitGame.Instance.PanelSort);
        Assert.True(PopUp(mu, "RewardFromNotify").activeSelf);
        // The pop-up shows the held 300 and FirstIn.RewardFromIntent drops to 0, so the reward
        // cannot be shown twice. Coins stay at 1400 until the pop-up is tapped.
        Assert.Equal("300", mu._rewardNums.text);
        Assert.Equal(0, FirstIn.RewardFromIntent);
        Assert.Equal(1400, Coins);

        Tap("BasePopUpWin");

        // Tapping the pop-up pays the reward: 1400 + 300 = 1700, the gold text follows, and the
        // window closes.
        Assert.Equal(1700, Coins);
        Assert.Equal("1700", mu._textSumGold.text);
        Assert.True(GameObject.Find("BasePopUpWin") == null);
    }

    [Fact]
    public void MenuNavigation_NextUpToTheUnlockedLevel_BackToTheStart()
    {
        MainUtility mu = StartGarage();
        Transform main = mu.transform.Find("MainPanel");
        Tap("ScreenStart");
        // Next moves from CarSelect to CargoSelect.
        Tap("NextBtn");
        Assert.False(main.Find("CarSelect").gameObject.activeSelf);
        Assert.True(main.Find("CargoSelect").gameObject.activeSelf);

        // With LevelID 2 stored, Next stays on CargoSelect. With 0 it goes on to LevelSelect,
        // where NextBtn is hidden, and GameObject.Find returns null for it.
        PlayerPrefs.SetInt("LevelID", 2);
        Tap("NextBtn");
        Assert.True(main.Find("CargoSelect").gameObject.activeSelf);
        PlayerPrefs.SetInt("LevelID", 0);
        Tap("NextBtn");
        Assert.True(main.Find("LevelSelect").gameObject.activeSelf);
        Assert.False(main.Find("CargoSelect").gameObject.activeSelf);
        Assert.True(GameObject.Find("NextBtn") == null);

        // Back walks the same chain in reverse, LevelSelect to CargoSelect to CarSelect to the
        // start panel, and PanelSort returns to StartPanel.
        Tap("BackBtn");
        Assert.True(main.Find("CargoSelect").gameObject.activeSelf);
        Assert.True(GameObject.Find("NextBtn") != null);
        Tap("BackBtn");
        Assert.True(main.Find("CarSelect").gameObject.activeSelf);
        Tap("BackBtn");
        Assert.True(GameObject.Find("StartPanel") != null);
        Assert.False(main.gameObject.activeSelf);
        Assert.Equal(ExitGame.PANELSORT.StartPanel, ExitGame.Instance.PanelSort);

        // The handlers are called directly here instead of through taps. OnClickStart hides
        // mainMene and shows car select, gold and guide, and OnClickCarSelectBack undoes it.
        mu.OnClickStart();
        Assert.False(mu.mainMene.activeSelf);
        Assert.True(mu.carselect.activeSelf && mu.goldObj.activeSelf && mu.guideObj.activeSelf);
        Assert.Equal(ExitGame.PANELSORT.MenuPanel, ExitGame.Instance.PanelSort);
        mu.OnClickCarSelectBack();
        Assert.True(mu.mainMene.activeSelf);
        Assert.False(mu.carselect.activeSelf || mu.goldObj.activeSelf);
    }

    [Fact]
    public void DailySignIn_PanelOpensOnANewDay_OnlyTodaysButtonPays()
    {
        // On a new day the first tap on the start screen opens the sign panel, and only the button
        // for today's count is interactable.
        MainUtility mu = StartGarage();
        Tap("ScreenStart");
        Assert.True(GameObject.Find("SignPanel") != null);
        Assert.True(mu._signButtons[0].interactable);
        Assert.False(mu._signButtons[1].interactable);

        // A tap on a locked button pays nothing. Today's button pays 50 (1400 to 1450), raises
        // SgnedCount to 2, marks the button HasSigned and clears red dot 1.
        Tap(mu._signButtons[1]);
        Assert.Equal(1400, Coins);
        Tap(mu._signButtons[0]);

        Assert.Equal(1450, Coins);
        Assert.Equal("1450", mu._textSumGold.text);
        Assert.Equal(2, PlayerPrefs.GetInt("SgnedCount"));
        Assert.True(mu._signButtons[0].transform.Find("HasSigned").gameObject.activeSelf);
        Assert.False(mu._redDot[1].gameObject.activeSelf);
        mu.ShowSignCenter(false);
        Assert.False(mu._signButtons[1].interactable);

        // Three more runs. With 2 the dates are left at today, so the panel stays shut because
        // today is already signed. With 8 and 3 the dates move to yesterday, but only 3 opens it,
        // since 8 lies past the seven buttons.
        foreach (int signed in new[] { 2, 8, 3 })
        {
            NewRun();
            if (signed != 2)
            {
                SetDate(DateTime.Today.AddDays(-1), "LastResurgence", "LastGoIntoGame", "LastSigned");
                PlayerPrefs.SetInt("SgnedCount", signed);
            }
            mu = StartGarage();
            Tap("ScreenStart");
            Assert.Equal(signed == 3, GameObject.Find("SignPanel") != null);
        }
        // SgnedCount n unlocks button n - 1, so count 3 leaves only index 2 interactable.
        Assert.Equal(new[] { false, false, true, false, false, false, false }, Array.ConvertAll(mu._signButtons, b => b.interactable));
    }

    [Fact]
    public void PopUpWindows_OpenCloseTipsAndToggles()
    {
        InCulture("en-US", () =>
        {
            MainUtility mu = StartGarage();
            GameObject popUp = mu.transform.Find("BasePopUpWin").gameObject;
            GameObject sign = PopUp(mu, "SignReward");
            // With SgnedCount 7 opening SignReward does nothing: neither the pop-up root nor the
            // window becomes active.
            PlayerPrefs.SetInt("SgnedCount", 7);
            mu.OpenPopUpWin(sign);
            Assert.False(popUp.activeSelf || sign.activeSelf);

            // With 8 the first open toasts success and shows the window with "succ" hidden. A
            // second open toasts that the sign-in is already done.
            PlayerPrefs.SetInt("SgnedCount", 8);
            mu.OpenPopUpWin(sign);
            Assert.True(Logged("[Android] currentActivity.ShowToastInGame(Sign in successfully)"));
            Assert.True(popUp.activeSelf && sign.activeSelf);
            Assert.False(sign.transform.Find("succ").gameObject.activeSelf);
            mu.OpenPopUpWin(sign);
            Assert.True(Logged("[Android] currentActivity.ShowToastInGame(You have signed in)"));

            // Red dots 0 and 2 start lit, and opening Achievement and Shop clears them.
            Assert.True(mu._redDot[0].gameObject.activeSelf && mu._redDot[2].gameObject.activeSelf);
            mu.OpenPopUpWin(PopUp(mu, "Achievement"));
            mu.OpenPopUpWin(PopUp(mu, "Shop"));
            Assert.False(mu._redDot[0].gameObject.activeSelf || mu._redDot[2].gameObject.activeSelf);

            // ClosePopUpWin hides the root and every child under Bg, which the loop checks one by
            // one.
            mu.ClosePopUpWin();
            Assert.False(popUp.activeSelf);
            foreach (Transform child in popUp.transform.Find("Bg"))
            {
                Assert.False(child.gameObject.activeSelf);
            }

            // UpgradeShowTips shows TipsPanel together with its Tips_Coin child, and CloseTips
            // hides both.
            mu.UpgradeShowTips();
            Assert.True(PopUp(mu, "TipsPanel/Tips_Coin").activeSelf && PopUp(mu, "TipsPanel").activeSelf);
            mu.CloseTips();
            Assert.False(PopUp(mu, "TipsPanel").activeSelf || PopUp(mu, "TipsPanel/Tips_Coin").activeSelf);

            // ToggleObject flips activeSelf, and goldObj starts hidden here, so the first call
            // shows it. SetFalse only hides.
            mu.ToggleObject(mu.goldObj);
            Assert.True(mu.goldObj.activeSelf);
            mu.ToggleObject(mu.goldObj);
            Assert.False(mu.goldObj.activeSelf);
            mu.SetFalse(mu.mainMene);
            Assert.False(mu.mainMene.activeSelf);
        });
    }

    [Fact]
    public void FreeCoins_VideoPaysAndCounts_CoolDownTimerRunsOut()
    {
        // The SDK answers that a free video is ready and the incentive switch is on, which makes
        // both free-gold buttons interactable.
        Sdk["HasVideo(free)"] = true;
        Sdk["CanShowSwich(incentive_ad)"] = true;
        MainUtility mu = StartGarage();
        Assert.True(mu._btnFreeGold.interactable);
        Assert.True(mu._objFreeGold.GetComponent<Button>().interactable);
        Assert.False(mu._TipsFreeGoldButton.activeSelf);

        GameObject shopWin = PopUp(mu, "Shop");
        mu.OpenPopUpWin(shopWin);
        Shop shop = shopWin.GetComponent<Shop>();
        // OnClickSure asks for video 0 of kind "free". Nothing is paid until the "succ_0" callback
        // arrives.
        shop.OnClickSure();
        Assert.True(Logged("[Android] currentActivity.ShowVideo(0, free)"));
        Assert.Equal(1400, Coins);
        Java("VedioPlayedCallback", "succ_0");

        // The first video pays 200 (1400 to 1600), closes the shop window and shows a dialog with
        // 200. It leaves 2 of 3 tries and starts a 180-second cool-down; 179 is allowed because a
        // second may pass before the check.
        Assert.Equal(1600, Coins);
        Assert.Equal("1600", mu._textSumGold.text);
        Assert.False(shopWin.activeSelf);
        Assert.True(shop.diaLogObj.activeSelf);
        Assert.Contains("200", shop.txt_dialog.text);
        Assert.Equal(2, PlayerPrefsTools.RemainingFreeGoldTimes);
        Assert.Equal(DateTime.Today, PlayerPrefsTools.LastRecoredFreeGoldDate);
        Assert.InRange(mu.CurCoolSecond, 179, 180);
        Assert.False(mu.ShowFreeGold() || mu._btnFreeGold.interactable);
        // Each Frames(1, 1f) advances one frame of one second. The timer shows 2:59 or 2:58
        // depending on where the second boundary falls, and 10 more seconds taken off the stamp
        // move it to 2:49 or 2:48.
        Frames(1, 1f);
        Assert.Contains(mu._txtTimer.text, new[] { "00:02:59", "00:02:58" });
        MoveFreeGoldStamp(10);
        Frames(1, 1f);
        Assert.Contains(mu._txtTimer.text, new[] { "00:02:49", "00:02:48" });
        MoveFreeGoldStamp(169);
        Frames(1, 1f);
        // After 169 more seconds about 180 have passed in all, and the text reads 00:00:00.
        Assert.Equal("00:00:00", mu._txtTimer.text);

        // Two seconds past the end, ShowFreeGold reports true again.
        MoveFreeGoldStamp(2);
        Assert.True(mu.ShowFreeGold());
        // Clearing the timer text first shows that ShowFreeGoldTips fills it again. The tip is up
        // after 1.5 seconds and gone after one more second.
        mu._timeCount.text = "";
        mu.ShowFreeGoldTips();
        Frames(1, 1.5f);
        Assert.True(mu._objTipsFreeGold.activeSelf);
        Frames(1, 1f);
        Assert.False(mu._objTipsFreeGold.activeSelf);
        Assert.NotEqual("", mu._timeCount.text);
    }

    [Fact]
    public void Rating_MarketVisitPaysOnce_PraiseAndEvaluateAwards()
    {
        // The showMarket switch makes the praise button visible. Tapping it calls GotoMarket and
        // hides the button.
        Sdk["CanShowSwich(showMarket)"] = true;
        MainUtility mu = StartGarage();
        Assert.True(mu._btnPraise.gameObject.activeSelf);

        mu.OnClick_btnPraise();
        Assert.True(Logged("[Android] currentActivity.GotoMarket()"));
        Assert.False(mu._btnPraise.gameObject.activeSelf);

        GameObject ads = GameObject.Find("(SingleTon)LorroFenAdManager");
        // A focus return while GetMarketState is false pays nothing. Once it is true, two focus
        // returns pay 1000 only once, 1400 to 2400, with a Chinese toast.
        ads.SendMessage("OnApplicationFocus", true);
        Assert.Equal(1400, Coins);
        Sdk["GetMarketState"] = true;
        ads.SendMessage("OnApplicationFocus", true);
        ads.SendMessage("OnApplicationFocus", true);
        Assert.Equal(2400, Coins);
        Assert.Equal("2400", mu._textSumGold.text);
        Assert.True(Logged("[Android] currentActivity.ShowToastInGame(获得1000金币)"));

        // PraiseReward adds another 1000 (3400) and sets HavedGetEvaluateAward. GetEvaluteAward
        // pays 1000 more (4400) and hides the guide, and its close button also hides it.
        mu.PraiseReward();
        Assert.Equal(3400, Coins);
        EvaluateGuide guide = mu.GetComponent<EvaluateGuide>();
        Assert.True(guide.HavedGetEvaluateAward);

        guide.GetEvaluteAward();
        Assert.Equal(4400, Coins);
        Assert.False(guide.gameObject.activeSelf);
        guide.gameObject.SetActive(true);
        guide.OnBtnCloseClick();
        Assert.False(guide.gameObject.activeSelf);
    }

    [Fact]
    public void ShopAndExchange_ButtonsBySwitches_RedeemDelivers()
    {
        // The pay_estimate switch shows the shop button and keeps the exchange button hidden. Both
        // panels start hidden.
        Sdk["CanShowSwich(pay_estimate)"] = true;
        MainUtility mu = StartGarage();
        Assert.True(mu._btnShop.gameObject.activeSelf);
        Assert.False(mu._btnChange.gameObject.activeSelf);
        GameObject shopPanel = mu.transform.Find("ShopPanel").gameObject;
        GameObject changePanel = mu.transform.Find("ChangePanel").gameObject;
        Assert.False(shopPanel.activeSelf || changePanel.activeSelf);

        mu.ClickOnShopButton();
        Assert.True(shopPanel.activeSelf);
        mu.BackShopPanel();
        Assert.False(shopPanel.activeSelf);
        mu.ClickOnChangeButton();
        Assert.True(changePanel.activeSelf);

        // Redeem passes the typed code to UseRedemptionCode. A fail callback for "2" pays nothing,
        // while a success for "2" pays 9000 (1400 to 10400) and toasts.
        mu.code.text = "GIFT2";
        mu.Redeem();
        Assert.True(Logged("[Android] currentActivity.UseRedemptionCode(GIFT2)"));
        Java("UseRedemptionCodeCallbackFail", "2");
        Assert.Equal(1400, Coins);
        Java("UseRedemptionCodeCallbackSucc", "2");
        Assert.Equal(10400, Coins);
        Assert.Equal("10400", mu._textSumGold.text);
        Assert.True(Logged("[Android] currentActivity.ShowToastInGame(兑换成功)"));
        mu.BackChangePanel();
        Assert.False(changePanel.activeSelf);
    }

    [Fact]
    public void GiftBag_IconPanelClose_AndTimeLimitAtStart()
    {
        MainUtility mu = StartGarage();
        // The icon starts hidden. With Noviceguide and NoviceguideOver at 3, ShowGiftBagIcon shows
        // the icon, the panel and the pop-up root, and sets NoviceguideOver to 1.
        Assert.False(mu._giftBag.gameObject.activeSelf);
        PlayerPrefs.SetInt("Noviceguide", 3);
        PlayerPrefs.SetInt("NoviceguideOver", 3);
        mu.ShowGiftBagIcon();
        Assert.True(mu._giftBag.gameObject.activeSelf);
        Assert.True(mu._giftBagPanel.activeSelf);
        Assert.True(mu.transform.Find("BasePopUpWin").gameObject.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("NoviceguideOver"));

        mu.CloseGiftBag();
        Assert.False(mu._giftBag.gameObject.activeSelf || mu._giftBagPanel.activeSelf);
        Assert.False(mu.transform.Find("BasePopUpWin").gameObject.activeSelf);
        // Once BuyGiftBag is 3, ShowGiftBagIcon shows neither the icon nor the panel.
        PlayerPrefs.SetInt("BuyGiftBag", 3);
        mu.ShowGiftBagIcon();
        Assert.False(mu._giftBag.gameObject.activeSelf || mu._giftBagPanel.activeSelf);

        foreach (int secondsAhead in new[] { 60, -5 })
        {
            PlayerPrefs.SetString("FirstInTime", DateTime.Now.AddSeconds(secondsAhead).ToString("G"));
            // The object is built inactive so the LeftTime text exists before GiftBagTimeLimit
            // starts. A FirstInTime 60 seconds ahead leaves ShowGiftBag at 0, and one 5 seconds
            // past sets it to 3.
            GameObject limit = Inactive("GiftBagTimeLimit");
            limit.AddComponent<GiftBagTimeLimit>();
            Scenes.Make<Text>("LeftTime", limit.transform);
            limit.SetActive(true);
            Engine.Frame();
            Assert.Equal(secondsAhead > 0 ? 0 : 3, PlayerPrefs.GetInt("ShowGiftBag"));
        }
    }

    [Fact]
    public void TestKeys_ECoins_TResetsSignIn_HDeletesAll()
    {
        MainUtility mu = StartGarage();
        // E adds 14000 coins (1400 to 15400).
        Engine.PressKey(KeyCode.E);
        Engine.Frame();
        Assert.Equal(15400, Coins);

        Tap("ScreenStart");
        Tap(mu._signButtons[0]);
        Assert.False(PlayerData.Instace.IsNewSignDay || PlayerData.Instace.IsNewGoIntoGameDay);
        // After signing, T resets SgnedCount to 1 and turns both new-day flags back on, so button
        // 0 is open again.
        Engine.PressKey(KeyCode.T);
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("SgnedCount"));
        Assert.True(PlayerData.Instace.IsNewSignDay && PlayerData.Instace.IsNewGoIntoGameDay);
        mu.ShowSignCenter(true);
        Assert.True(GameObject.Find("SignPanel") != null);
        Assert.True(mu._signButtons[0].interactable);

        // H deletes all stored values, so Coins and FirstRun both read 0.
        Engine.PressKey(KeyCode.H);
        Engine.Frame();
        Assert.Equal(0, Coins);
        Assert.Equal(0, PlayerPrefs.GetInt("FirstRun"));
    }

    [Fact]
    public void BackKey_FirstToast_ThenExitPrompt()
    {
        StartFromFirstIn();
        // The first Escape only shows a toast. The second one calls ShowExit.
        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        Assert.True(Logged("[Android] currentActivity.ShowToastInGame(再次点击退出游戏)"));
        Assert.False(Logged("[Android] currentActivity.ShowExit()"));

        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        Assert.True(Logged("[Android] currentActivity.ShowExit()"));
    }

    [Fact]
    public void VersionRedDotNoAdSign_LinksLevelsAndExit()
    {
        // With ShowAdTip and the removead switch both on, the no-ad sign is shown.
        Sdk["ShowAdTip"] = true;
        Sdk["CanShowSwich(removead)"] = true;
        MainUtility mu = StartGarage();
        Assert.Equal(Application.version, mu._versionTxt.text);
        Assert.True(mu._objNoadSign.activeSelf);
        // ShowSignRedDot lights dot 1 while today's sign-in is not recorded, and clears it after
        // RecordSigndeTime.
        mu._redDot[1].gameObject.SetActive(false);
        mu.ShowSignRedDot();
        Assert.True(mu._redDot[1].gameObject.activeSelf);
        PlayerPrefsTools.RecordSigndeTime();
        mu.ShowSignRedDot();
        Assert.False(mu._redDot[1].gameObject.activeSelf);

        mu.OpenURL("https://example.com/truck");
        Assert.True(Logged("[Application] OpenURL(https://example.com/truck)"));
        // Loading Level2 replaces the scene and destroys mu; Unity's == treats a destroyed object
        // as null.
        mu.LoadLevel("Level2");
        Assert.Equal("Level2", SceneManager.GetActiveScene().name);
        Assert.True(mu == null);

        // MainMenu is built inactive so Loading is assigned before the object activates. Exit
        // requests a quit, and LoadLevel switches the scene and shows Loading.
        GameObject menu = Inactive("Menu");
        MainMenu mainMenu = menu.AddComponent<MainMenu>();
        mainMenu.Loading = Inactive("Loading", menu.transform);
        menu.SetActive(true);
        mainMenu.Exit();
        Assert.True(Engine.QuitRequested);
        mainMenu.LoadLevel("Level3");
        Assert.Equal("Level3", SceneManager.GetActiveScene().name);
        Assert.True(mainMenu.Loading.activeSelf);
    }

    [Fact]
    public void Fix_ChineseFirstRun_SignRewardToastsInChinese_AlsoInALaterRun()
    {
        InCulture("zh-CN", () =>
        {
            // Under zh-CN, a SignReward open with SgnedCount 8 toasts in Chinese.
            PlayerPrefs.SetInt("SgnedCount", 8);
            MainUtility mu = StartGarage();
            mu.OpenPopUpWin(PopUp(mu, "SignReward"));
            Assert.True(Logged("[Android] currentActivity.ShowToastInGame(签到成功)"));

            NewRun();
            PlayerPrefsTools.SetRecordGoIntoGameDefault();
            // NewRun and SetRecordGoIntoGameDefault start a later run. Log.Clear makes sure the
            // second check can only match a toast from that run.
            Log.Clear();
            mu = StartGarage();
            mu.OpenPopUpWin(PopUp(mu, "SignReward"));
            Assert.True(Logged("[Android] currentActivity.ShowToastInGame(签到成功)"));
        });
    }

    [Fact]
    public void Fix_GiftBagCountdown_ShowsWholeSecondsThenExpires()
    {
        // FirstInTime keeps whole seconds: start early in a second, so that 60 and then 1 whole
        // seconds are left at the checks (a whole minute left must not end the countdown).
        while (DateTime.Now.Millisecond > 300)
        {
            Thread.Sleep(10);
        }
        DateTime start = DateTime.Now;
        // FirstInTime is 61 seconds ahead. FirstRun and Noviceguide at 3 let ShowGiftBagIcon start
        // the countdown, which after the frames reads one whole minute.
        PlayerPrefs.SetString("FirstInTime", start.AddSeconds(61).ToString("G"));
        PlayerPrefs.SetInt("FirstRun", 3);
        PlayerPrefs.SetInt("Noviceguide", 3);
        MainUtility mu = StartGarage();
        mu.ShowGiftBagIcon();
        Frames(65);
        Assert.Equal("00:01:00", mu._timeCount.text);

        // Moving FirstInTime to 2 seconds after start leaves 1 or 2 whole seconds, and the icon
        // stays up.
        PlayerPrefs.SetString("FirstInTime", start.AddSeconds(2).ToString("G"));
        Frames(65);
        Assert.Contains(mu._timeCount.text, new[] { "00:00:01", "00:00:02" });
        Assert.True(mu._giftBag.gameObject.activeSelf);

        // After two more real seconds the time has passed: ShowGiftBag becomes 3 and the icon
        // hides.
        Thread.Sleep(2000);
        Frames(65);
        Assert.Equal(3, PlayerPrefs.GetInt("ShowGiftBag"));
        Assert.False(mu._giftBag.gameObject.activeSelf);
    }

    [Fact]
    public void SignIn_RewardTableByDay_OtherDaysRefused()
    {
        MainUtility mu = StartGarage();
        // With SgnedCount 3, button 4 is not today's button, so SignClick leaves coins, count and
        // its HasSigned mark unchanged.
        PlayerPrefs.SetInt("SgnedCount", 3);
        mu.SignClick(mu._signButtons[4]);
        Assert.Equal(1400, Coins);
        Assert.Equal(3, PlayerPrefs.GetInt("SgnedCount"));
        Assert.False(mu._signButtons[4].transform.Find("HasSigned").gameObject.activeSelf);

        // Rewards by day: SgnedCount n pays reward[n - 1] through button n - 1 and raises the
        // count to n + 1. For example day 5 pays 600 from zero coins and stores 6.
        int[] reward = { 50, 150, 300, 400, 600, 700, 1000 };
        for (int day = 1; day <= 7; day++)
        {
            PlayerPrefs.SetInt("SgnedCount", day);
            PlayerPrefs.SetInt("Coins", 0);
            mu.SignClick(mu._signButtons[day - 1]);
            Assert.Equal(reward[day - 1], Coins);
            Assert.Equal(day + 1, PlayerPrefs.GetInt("SgnedCount"));
        }
    }

    [Fact]
    public void FreeGold_RewardRisesPerVideo_CoolDownBetween_ThreeADay_NewDayResets()
    {
        Sdk["HasVideo(free)"] = true;
        MainUtility mu = StartGarage();
        Shop shop = PopUp(mu, "Shop").GetComponent<Shop>();
        shop.OnClickSure();
        // A "failed_0" callback pays nothing and keeps all 3 tries.
        Java("VedioPlayedCallback", "failed_0");
        Assert.Equal(1400, Coins);
        Assert.Equal(3, PlayerPrefsTools.RemainingFreeGoldTimes);

        // Rows give the pay and the cool-down in seconds per video: 200 then 180, 300 then 300,
        // 500 then 600. During a cool-down OnClickSure shows Tips_coin, and moving the stamp one
        // second past the cool-down ends it.
        int[,] table = { { 200, 180 }, { 300, 300 }, { 500, 600 } };
        for (int i = 0; i < 3; i++)
        {
            PlayerPrefs.SetInt("Coins", 0);
            shop.OnClickSure();
            Java("VedioPlayedCallback", "succ_0");
            Assert.Equal(table[i, 0], Coins);
            Assert.InRange(mu.CurCoolSecond, table[i, 1] - 1, table[i, 1]);
            shop.OnClickSure();
            Assert.True(shop.Tips_coin.activeSelf);
            shop.Tips_coin.SetActive(false);
            MoveFreeGoldStamp(table[i, 1] + 1);
        }
        // After three videos no tries remain, a click only shows the tip, and coins stay at the
        // last pay of 500.
        Assert.Equal(0, PlayerPrefsTools.RemainingFreeGoldTimes);
        shop.OnClickSure();
        Assert.True(shop.Tips_coin.activeSelf);
        Assert.Equal(500, Coins);

        // Destroying PlayerData and moving LastResurgence to yesterday makes the next Instace
        // treat it as a new day: free gold is allowed, 3 tries, no cool-down.
        UnityEngine.Object.Destroy(PlayerData.Instace.gameObject);
        SetDate(DateTime.Today.AddDays(-1), "LastResurgence");
        Assert.True(PlayerData.Instace.CanFreeGold);
        Assert.Equal(3, PlayerPrefsTools.RemainingFreeGoldTimes);
        Assert.Equal(0, mu.CurCoolSecond);
    }
}
