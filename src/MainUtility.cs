/*
 * Runs the main menu scene: the start screen, a three-step car, cargo and level flow, a shared
 * pop-up overlay, seven-day sign-in, a timed gift bag, a free-gold button held back by a cooldown,
 * and the shop and redeem entries. Persistent state lives in PlayerPrefs, such as coins, sign
 * count, first-run defaults and the gift bag deadline. The current menu step lives in
 * ExitGame.Instance.MainWinSort, which PanelNext advances and PanelBack rewinds. Awake resolves
 * the child panels and seeds first-run defaults before Start and Update read them, and many
 * buttons are shown or hidden by ad manager switches.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class MainUtility : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start rather than Awake, so other objects reading it during their own Awake
    /// still see null.
    /// </summary>
    public static MainUtility Instance = null;
    public Button _btnPraise;
    [SerializeField]
    private GameObject StartPanel;//开始界面
    [SerializeField]
    private GameObject MainPanel;//主菜单界面
    /// <summary>
    /// These three panels are looked up by child name under MainPanel in Awake; if a child is
    /// renamed, Find returns null and Awake throws.
    /// </summary>
    private GameObject CarSelect;//车型选择界面
    private GameObject CargoSelect;//模式选择界面
    private GameObject LevelSelect;//关卡选择界面


    [SerializeField]
    private GameObject BasePopUpWin;
    [SerializeField]
    private GameObject ChangePanel;
    [SerializeField]
    private GameObject ShopPanel;
    [SerializeField]
    private GameObject SignPanel;

    public Button _btnAboutUs;

    /// <summary>
    /// Written to the "Coins" key only on the first run, inside the FirstRun block of Awake.
    /// </summary>
    public int startingScore = 1400;

    public Image _giftBag;
    public GameObject _giftBagPanel;

    /// <summary>
    /// Collects frame time for GiftBagTimeCount; once it reaches one second the countdown text
    /// refreshes and the value resets to 0.
    /// </summary>
    private float _interval;
    public Text _timeCount;

    /// <summary>
    /// A stored value of 0, which is also the default for a missing key, means the language has not
    /// been chosen yet.
    /// </summary>
    private const string PLAYER_PREFS_IS_FIRST_IN = "IsFirstIn";

    private EvaluateGuide _evaluateGuide;

    public Text _textSumGold;
    public GameObject _objFreeGold;
    public GameObject _objTipsFreeGold;
    /// <summary>
    /// Seconds the free-gold tip has been visible; Update hides the tip after 2 seconds and resets
    /// this to 0.
    /// </summary>
    float timer;
    public GameObject _TipsFreeGoldButton;
    public Button _btnFreeGold;
    public Text _txtTimer;
    /// <summary>
    /// Time.time at which CoolTimeCountDown runs its next once-per-second tick.
    /// </summary>
    float nextTime = 1;
    /// <summary>
    /// Holds the cooldown length written by GetCooTimeByFreeGoldTimes, and CoolTimeCountDown
    /// overwrites it with the remaining seconds.
    /// </summary>
    int second;

    public Button _btnShop;
    /// <summary>
    /// Each button name must hold an integer day number after its first underscore, as in "Day_3";
    /// ShowSignCenter and SignClick parse that number with int.Parse.
    /// </summary>
    public Button[] _signButtons=new Button[7];

    public Button _btnChange;
    public Text code;

    public GameObject _objNoadSign;

    public int xResolution=1920;
    public int yResolution = 1080;

    public GameObject mianCam, mainMene, carselect, goldObj, guideObj;

    #region  关卡页面设置
    [SerializeField]
    private GameObject BtnNext;//3个按钮后面箭头按钮

    private int LevelID;//当前物体ID
    #endregion

    /// <summary>
    /// Used as index 0 for achievements, 1 for sign-in and 2 for the shop.
    /// </summary>
    public Image[] _redDot = new Image[3];


    public Text _rewardNums;
    public GameObject achievement;

    public Text[] _achiNeedGold= new Text[5];
    public Text _versionTxt;

    public Transform globalTrans;

    /// <summary>
    /// Once set, the gift bag countdown stops for the rest of this scene's life and ShowGiftBagIcon
    /// keeps the icon hidden.
    /// </summary>
    bool _isGiftBagTimeOver;
    private void Awake()
    {
        // The Find calls must run first, because later steps and other methods rely on these panel
        // references.
        CarSelect = MainPanel.transform.Find("CarSelect").gameObject;
        CargoSelect = MainPanel.transform.Find("CargoSelect").gameObject;
        LevelSelect = MainPanel.transform.Find("LevelSelect").gameObject;
        ShowFreeGoldButton();
        ShowNoAdSign();
        ShopPanel.SetActive(false);
        ShowShopButton();
        ShowChangeButton();
        ChangePanel.SetActive(false);
        ShowVersionCode();
        ShowSignRedDot();
        _objTipsFreeGold.SetActive(false);


        FirstInSetLanguage();
        _evaluateGuide = GameObject.Find("Canvas").GetComponent<EvaluateGuide>();

        Screen.SetResolution(xResolution, yResolution, true); 
        Camera.main.aspect = 16f/9;

        // The value 3 marks "done" here, and the code uses 3 as its "on" flag in general; for
        // example PanelNext opens level 0 only because Level0 is seeded to 3.
        if (PlayerPrefs.GetInt("FirstRun") != 3)
        {
            PlayerPrefs.SetInt("FirstRun", 3);
            PlayerPrefs.SetInt("Noviceguide", 0);
            PlayerPrefs.SetInt("Controll", 1);
            PlayerPrefs.SetInt("Level0", 3);
            PlayerPrefs.SetInt("LevelID", 0);
            PlayerPrefs.SetInt("Collect0", 0);
            PlayerPrefs.SetInt("Collect1", 0);
            PlayerPrefs.SetInt("Collect2", 0);
            PlayerPrefs.SetInt("Collect3", 0);
            PlayerPrefs.SetInt("Collect4", 0);
            PlayerPrefs.SetInt("CollectLevel0", 0);
            PlayerPrefs.SetInt("CollectLevel1", 0);
            PlayerPrefs.SetInt("CollectLevel2", 0);
            PlayerPrefs.SetInt("CollectLevel3", 0);
            PlayerPrefs.SetInt("CollectLevel4", 0);
            PlayerPrefs.SetInt("AmbientSound", 3);
            PlayerPrefs.SetInt("Sea", 3);
            PlayerPrefs.SetInt("Truck0", 3);
            PlayerPrefs.SetInt("AmplifyColor", 3);
            PlayerPrefs.SetFloat("ViewDistance", 430f);
            PlayerPrefs.SetInt("Coins", startingScore);
            PlayerPrefs.SetInt("FirstRun", 3);
            Debug.Log("test:" + System.DateTime.Now.AddDays(1).ToString("G"));
            // The gift bag deadline is one day after first launch, stored in the current culture's
            // "G" format; GiftBagTimeCount reads it back with DateTime.Parse, so the two cultures
            // must match.
            PlayerPrefs.SetString("FirstInTime", System.DateTime.Now.AddDays(1).ToString("G"));
            PlayerPrefs.SetInt("ShowGiftBag", 0);
        }

        // The foreach variable is fresh on each pass in modern C#, so each lambda passes its own
        // button to SignClick.
        foreach (var btn in _signButtons)
        {
            btn.onClick.AddListener(() => { SignClick(btn); });
        }
    }
    void Start()
    {
        Instance = this;
        _giftBag.gameObject.SetActive(false);

        // For each pending purchase id reported by the ad manager, delivers the product and
        // refreshes the coin label, because the delivery can change Coins.
        LorroFenAdManager.Instance.CheckPay((id) =>
        {
            LorroFenAdManager.Instance.DeliverProduct(id);
            _textSumGold.text = PlayerPrefs.GetInt("Coins").ToString();
        });

        string nowTime = System.DateTime.Now.ToString("g");
        var time = System.DateTime.Parse(nowTime).AddDays(1);
        time.ToString();
        int result = System.DateTime.Compare(System.DateTime.Now, time);
        Debug.Log("test" + result);


        LorroFenAdManager.Instance.ShowInterstitial(LorroFenSdk.PAGE_MAIN, false, null);

        _btnAboutUs.gameObject.SetActive(true);
        if (!_evaluateGuide.HavedGetEvaluateAward && LorroFenAdManager.Instance.CanShowSwich(LorroFenSdk.SWICHTYPE_SHOW_ENTRANCE))
        {
            _btnPraise.gameObject.SetActive(true);
        }
        else
        {
            _btnPraise.gameObject.SetActive(false);
        }
        // Sets the final visibility of the about-us button from the customer-service switch,
        // replacing the unconditional activation above.
        CheckToShowAboutUs();
        // Needs a rewarded video, PlayerData's permission and a cooldown of zero; unlike
        // ShowFreeGold, this check does not consult the incentive-ad switch.
        if (LorroFenAdManager.Instance.HaveVideo(LorroFenSdk.PAGE_FREE) && PlayerData.Instace.CanFreeGold && CurCoolSecond <= 0)
        {

            _objFreeGold.GetComponent<Button>().interactable = true;
            _TipsFreeGoldButton.SetActive(false);
        }
        else
        {

            _objFreeGold.GetComponent<Button>().interactable = false;
            _TipsFreeGoldButton.SetActive(true);
        }

        // Clicking the overlay backdrop closes whichever pop-up window is open.
        BasePopUpWin.GetComponent<Button>().onClick.AddListener(ClosePopUpWin);

        _redDot[0].gameObject.SetActive(false);
        _redDot[2].gameObject.SetActive(true);
        achievement.GetComponent<Achievement>().Init();
    }

    public void RefreshCoins()
    {
        _textSumGold.text = PlayerPrefs.GetInt("Coins").ToString();
    }

    void Update()
    {

        #region 测试用

        // Keys H, T and E clear all PlayerPrefs, reset the entry and sign-in records with
        // SgnedCount set to 1, and add 14000 coins.
        if (Input.GetKeyDown(KeyCode.H))
        {
            PlayerPrefs.DeleteAll();
            Debug.Log("PlayerPrefs.DeleteAll ();");
        }

        if (Input.GetKeyDown(KeyCode.T))
        {
            PlayerPrefsTools.SetRecordGoIntoGameDefault();
            PlayerPrefs.SetInt("SgnedCount", 1);
        }

        if (Input.GetKeyDown(KeyCode.E))
        {
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 14000);
        }
        #endregion

        // The free-gold tip shown by ShowFreeGoldTips hides itself after about two seconds.
        if (_objTipsFreeGold.activeSelf)
        {
            timer += Time.deltaTime;

            if (timer > 2f)
            {
                _objTipsFreeGold.SetActive(false);
                timer = 0;
            }
        }

        // CurCoolSecond is recomputed on every frame, so the countdown starts whenever a claim
        // leaves cooldown remaining.
        if (CurCoolSecond > 0)
        {
            CoolTimeCountDown();
        }

        GiftBagTimeCount();
    }


    /// <summary>
    /// Refreshes the gift bag countdown about once per second instead of every frame; when the
    /// stored deadline has passed, it sets ShowGiftBag to 3 and hides the icon for good.
    /// </summary>
    void GiftBagTimeCount()
    {
        if (_isGiftBagTimeOver)
        {
            return;
        }
        if (_interval >= 1f)
        {
            string date = PlayerPrefs.GetString("FirstInTime");
            System.DateTime t2 = System.DateTime.Parse(date);
            // Whole seconds until the deadline; for example, a deadline of 10:00:00 checked at
            // 09:59:30 gives t = 30, which takes the display branch.
            int t = (int)(t2 - System.DateTime.Now).TotalSeconds;
            if (t <= 0)
            {
                PlayerPrefs.SetInt("ShowGiftBag", 3);
                _isGiftBagTimeOver = true;
                _giftBag.gameObject.SetActive(false);
            }
            else
            {
                // Turns the remaining TimeSpan text into a time of day and formats it; for example
                // "05:03:02.1234" becomes "05:03:02".
                _timeCount.text = System.DateTime.Parse((t2 - System.DateTime.Now).ToString()).ToString("HH:mm:ss");
            }
            _interval = 0;
        }
        else
        {
            _interval += Time.deltaTime;
        }


    }
    #region 关闭游戏

    /// <summary>
    /// 退出游戏
    /// </summary>
    public void Exit()
    {
        // Leaves exiting to the ad manager's exit flow; the app is not quit directly here.
        LorroFenAdManager.Instance.ShowExit();
    }
    #endregion

    #region 开始界面切换至菜单
    /// <summary>
    /// Branches on the clicked button's name: "ScreenStart" leaves the start screen for car
    /// selection, and "NextBtn" moves MainWin to CargoWin to LevelWin. Any other name only shows
    /// the next arrow.
    /// </summary>
    public void PanelNext(Button btn)
    {
        BtnNext.SetActive(true);
        if (btn.name == "ScreenStart")
        {
            mainMene.GetComponent<Animator>().SetTrigger("Hide");
            StartPanel.SetActive(false);
            mianCam.GetComponent<Animator>().SetTrigger("Show");
            MainPanel.SetActive(true);
            CarSelect.SetActive(true);

            // true marks an automatic open, so the sign-in panel appears only when
            // ShowSignCenter's daily conditions allow.
            ShowSignCenter(true);
            ExitGame.Instance.PanelSort = ExitGame.PANELSORT.MenuPanel;
            ExitGame.Instance.MainWinSort = ExitGame.MAINWINSORT.MainWin;

            // A reward passed in from the launch intent is shown once, then cleared so it cannot
            // be granted again.
            if (FirstIn.RewardFromIntent != 0)
            {
                ShowNotify(FirstIn.RewardFromIntent.ToString());
                FirstIn.RewardFromIntent = 0;
            }
        }

        #region 后面的箭头Btn
        if (btn.name == "NextBtn")
        {
            if (ExitGame.Instance.MainWinSort == ExitGame.MAINWINSORT.MainWin)
            {
                CarSelect.SetActive(false);
                CargoSelect.SetActive(true);
                VehicleSelect.Instance.OpenLevelSelect();
                ExitGame.Instance.MainWinSort = ExitGame.MAINWINSORT.CargoWin;

            }
            else if (ExitGame.Instance.MainWinSort == ExitGame.MAINWINSORT.CargoWin)
            {
                LevelID = PlayerPrefs.GetInt("LevelID");
                // Moves on to level selection only when the saved level's flag is 3; for example,
                // LevelID 0 passes on a fresh install because Level0 is seeded to 3. Otherwise the
                // click does nothing.
                if (PlayerPrefs.GetInt("Level" + LevelID) == 3)
                {
                    PlayerPrefs.SetInt("LevelID", LevelID);
                    CargoSelect.SetActive(false);
                    LevelSelect.SetActive(true);
                    ExitGame.Instance.MainWinSort = ExitGame.MAINWINSORT.LevelWin;

                    // The last step has no next step, so the arrow is hidden here and PanelBack
                    // shows it again.
                    BtnNext.SetActive(false);

                }
            }
        }
        #endregion
    }

    #endregion

   



    /// <summary>
    /// Goes back exactly one step, mirroring PanelNext: LevelWin to CargoWin, CargoWin to MainWin,
    /// and MainWin to the start screen.
    /// </summary>
    public void PanelBack()
    {
        // MainPanel may have been hidden, for example by returning to the start screen, so it is
        // shown again before a step is switched.
        if (!MainPanel.activeSelf)
        {
            MainPanel.SetActive(true);
        }

        if (ExitGame.Instance.MainWinSort == ExitGame.MAINWINSORT.LevelWin)
        {
            CargoSelect.SetActive(true);
            LevelSelect.SetActive(false);
            BtnNext.SetActive(true);
            ExitGame.Instance.MainWinSort = ExitGame.MAINWINSORT.CargoWin;
        }
        else if (ExitGame.Instance.MainWinSort == ExitGame.MAINWINSORT.CargoWin)
        {
            VehicleSelect.Instance.BackToCarSelct();
            CarSelect.SetActive(true);
            CargoSelect.SetActive(false);
            ExitGame.Instance.MainWinSort = ExitGame.MAINWINSORT.MainWin;
        }
        else if (ExitGame.Instance.MainWinSort == ExitGame.MAINWINSORT.MainWin)
        {
            // From the first step, Back returns to the start screen and switches ExitGame's panel
            // state so the back key is handled there.
            StartPanel.SetActive(true);
            CarSelect.SetActive(false);
            MainPanel.SetActive(false);
            ExitGame.Instance.PanelSort = ExitGame.PANELSORT.StartPanel;
        }

    }
    #region 主菜单界面

    public void MainWinChoose()
    {
    }
    #endregion

    #region 小窗口Win

    /// <summary>
    /// 打开小窗口
    /// </summary>
    /// <param name="window"></param>
    public void OpenPopUpWin(GameObject window)
    {
        // Hides the banner while the window opens, then shows the sign-in page banner at the end;
        // ClosePopUpWin restores the main page banner.
        LorroFenAdManager.Instance.HideBanner();
        Debug.Log(window.name);
        if (window.name == "SignReward")
        {
            // The SignReward window opens only once SgnedCount is at least 8, which SignClick
            // reaches after the day-7 button is claimed.
            if (PlayerPrefs.GetInt("SgnedCount") < 8)
            {
                return;
            }
            window.transform.Find("succ").gameObject.SetActive(false);
            window.transform.Find("fail").gameObject.SetActive(false);
            // Shows a localized toast: success and a new sign time on a new sign-in day, or
            // "already signed" otherwise.
            if (PlayerData.Instace.IsNewSignDay)
            {
                if (I2.Loc.LocalizationManager.CurrentLanguage == "Chinese")
                {
                    LorroFenAdManager.Instance.ShowToast("签到成功");
                }
                else
                {
                    LorroFenAdManager.Instance.ShowToast("Sign in successfully");
                }
                PlayerPrefsTools.RecordSigndeTime();
            }
            else
            {
                if (I2.Loc.LocalizationManager.CurrentLanguage == "Chinese")
                {
                    LorroFenAdManager.Instance.ShowToast("您已签到");
                }
                else
                {
                    LorroFenAdManager.Instance.ShowToast("You have signed in");
                }
            }
        }
        // Opening the achievement or shop window clears its red dot.
        if (window.name== "Achievement")
        {
            _redDot[0].gameObject.SetActive(false);
        }
        if (window.name == "Shop")
        {
            _redDot[2].gameObject.SetActive(false);
        }
        BasePopUpWin.SetActive(true);
        window.SetActive(true);
        Debug.Log("面板名字" + window.gameObject.name);
        LorroFenAdManager.Instance.ShowBanner(LorroFenSdk.TOP, LorroFenSdk.PAGE_SIGNIN);
      

    }

    /// <summary>
    /// 关闭小窗口
    /// </summary>
    public void ClosePopUpWin()
    {
        LorroFenAdManager.Instance.HideBanner();
        // Does nothing while both the menu and the start screen are hidden, apart from hiding the
        // banner, which has already happened.
        if (!MainPanel.activeSelf && !StartPanel.activeSelf)
        {
            return;
        }
        Transform tra = BasePopUpWin.transform.Find("Bg");

        // Hides every active window under Bg; when RewardFromNotify is among them, its coins are
        // paid first, so dismissing the overlay still grants the reward.
        foreach (Transform child in tra)
        {
            if (child.gameObject.activeSelf)
            {
                if(child.name== "RewardFromNotify")
                {
                    GetNotifyReward();
                }
                child.gameObject.SetActive(false);
            }
        }
        BasePopUpWin.SetActive(false);
        LorroFenAdManager.Instance.ShowBanner(LorroFenSdk.TOP, LorroFenSdk.PAGE_MAIN);
      
    }


    /// <summary>
    /// 关闭Tips
    /// </summary>
    public void CloseTips()
    {
        // Hides both tip variants and their container, so the next UpgradeShowTips starts with
        // only the coin tip showing.
        BasePopUpWin.transform.Find("Bg/TipsPanel/Tips_Coin").gameObject.SetActive(false);
        BasePopUpWin.transform.Find("Bg/TipsPanel/WatchADGetCoins").gameObject.SetActive(false);

        BasePopUpWin.transform.Find("Bg/TipsPanel").gameObject.SetActive(false);
    }

    /// <summary>
    /// 显示卡车升级时的Tips
    /// </summary>
    public void UpgradeShowTips()
    {
        // Shows the tips container with the coin tip; the watch-ad variant stays as it was.
        Transform tra = BasePopUpWin.transform.Find("Bg");
        Debug.Log(tra.transform.gameObject.name);
        GameObject _preWatchADGetCoins = tra.Find("TipsPanel/WatchADGetCoins").gameObject;
        GameObject _preTips_Coin = tra.Find("TipsPanel/Tips_Coin").gameObject;

        tra.Find("TipsPanel").gameObject.SetActive(true);
        tra.Find("TipsPanel/Tips_Coin").gameObject.SetActive(true);
    }

    /// <summary>
    /// 设置为False
    /// </summary>
    /// <param name="target"></param>
    public void SetFalse(GameObject target)
    {
        target.SetActive(false);
    }

    public void ToggleObject(GameObject target)
    {
        // Flips the target's own active flag; a parent that is inactive can still keep it hidden.
        target.SetActive(!target.activeSelf);
    }
    /// <summary>
    /// 加载场景
    /// </summary>
    /// <param name="name">Level name.</param>
    public void LoadLevel(string name)
    {
        // Loads by scene name, replacing the current scene, so this menu object is destroyed
        // unless it is kept elsewhere.
        SceneManager.LoadScene(name);
    }

    /// <summary>
    /// 打开指定网址
    /// </summary>
    /// <param name="val"></param>
    public void OpenURL(string val)
    {
        Application.OpenURL(val);
    }
    #endregion



    #region 新界面

    //开始按键，场景跳转
    public void OnClickStart()
    {
        // Newer flow: hides the main menu, plays the camera's Show animation and opens car
        // selection along with the gold display.
        mainMene.GetComponent<Animator>().SetTrigger("Hide");
        mainMene.SetActive(false);
        mianCam.GetComponent<Animator>().SetTrigger("Show");
        carselect.SetActive(true);
        goldObj.SetActive(true);
        // The guide stays enabled until NoviceGuide.GuideOver sets Noviceguide to 3.
        if (PlayerPrefs.GetInt("Noviceguide") != 3)
        {
            guideObj.SetActive(true);
        }
        ExitGame.Instance.PanelSort = ExitGame.PANELSORT.MenuPanel;

    }
    //从选车界面返回主菜单界面
    public void OnClickCarSelectBack()
    {
        goldObj.SetActive(false);
        carselect.SetActive(false);
        mainMene.SetActive(true);
    }
    #endregion

    /// <summary>
    /// 第一次进来获取当前语言设置
    /// </summary>
    void FirstInSetLanguage()
    {
        // Runs only on the first launch: Chinese system languages choose Chinese and every other
        // language chooses English. The choice is stored in PlayerPrefs and in the localization
        // manager, and PlayerPrefs is saved right away.
        int isFirstIn = PlayerPrefs.GetInt(PLAYER_PREFS_IS_FIRST_IN, 0);
        if (isFirstIn == 0)
        {
            switch (Application.systemLanguage)
            {
                case SystemLanguage.Chinese:
                case SystemLanguage.ChineseSimplified:
                case SystemLanguage.ChineseTraditional:
                    PlayerPrefs.SetInt("Languages", (int)LanguageType.Chinese);
                    // Reads back the value just stored, so this branch always sets "Chinese" and
                    // the default branch sets "English".
                    I2.Loc.LocalizationManager.CurrentLanguage = PlayerPrefs.GetInt("Languages") == (int)LanguageType.English ? "English" : "Chinese";
                    break;
                default:
                    PlayerPrefs.SetInt("Languages", (int)LanguageType.English);
                    I2.Loc.LocalizationManager.CurrentLanguage = PlayerPrefs.GetInt("Languages") == (int)LanguageType.English ? "English" : "Chinese";
                    break;
            }
            PlayerPrefs.SetInt(PLAYER_PREFS_IS_FIRST_IN, 1);
            PlayerPrefs.Save();

        }
    }

    #region 评价
    public void OnClick_btnPraise()
    {
        LorroFenAdManager.Instance.GoToMarket();
        // Hides the praise button after sending the player to the store page.
        _btnPraise.gameObject.SetActive(false);
    }
    public void OnClick_btnAboutUs()
    {
    }

    public void Onclick_btnClose()
    {
        _btnPraise.gameObject.SetActive(false);
    }

    private void CheckToShowAboutUs()
    {
        if (LorroFenAdManager.Instance.CanShowSwich(LorroFenSdk.SWICHTYPE_KEFU))
        {
            _btnAboutUs.gameObject.SetActive(true);
        }
        else
        {
            _btnAboutUs.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Grants 1000 coins, sets IsGetEvaluateAward to 1 and saves at once so the award flag is
    /// stored.
    /// </summary>
    public void PraiseReward()
    {
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 1000);
        PlayerPrefs.SetInt("IsGetEvaluateAward", 1);
        PlayerPrefs.Save();
        _textSumGold.text = PlayerPrefs.GetInt("Coins").ToString();
    }

    #endregion

    #region  免费金币
    public void ShowFreeGoldTips()
    {
        _objTipsFreeGold.SetActive(true);
    }

    /// <summary>
    /// true only when a free-page video is ready, PlayerData allows free gold, no cooldown remains
    /// and the incentive-ad switch is on.
    /// </summary>
    public bool ShowFreeGold()
    {

        if (LorroFenAdManager.Instance.HaveVideo(LorroFenSdk.PAGE_FREE) && (PlayerData.Instace.CanFreeGold) && CurCoolSecond <= 0 && LorroFenAdManager.Instance.CanShowSwich(LorroFenSdk.SWICHTYPE_INCENTIVE_AD))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Seconds since the last free-gold claim: the current timestamp minus the stored claim time.
    /// </summary>
    public int CoolTime()
    {
        return PlayerData.GetTimeNowTimeStamp() - PlayerPrefsTools.LastFreeGoldDate;
    }

    /// <summary>
    /// Recomputes the cooldown length from today's use count, then clamps the remainder. For
    /// example, after 2 uses the length is 300; claimed 120 s ago gives 180, and claimed 400 s ago
    /// gives -100, clamped to 0. Reading it also overwrites the second field.
    /// </summary>
    public int CurCoolSecond
    {
        get
        {
            GetCooTimeByFreeGoldTimes();
            return Mathf.Clamp(second - CoolTime(), 0, second);
        }
    }

    /// <summary>
    /// Once per second, recomputes the remaining cooldown, decrements it and writes it as text; for
    /// example 180 becomes 179 and shows "00:02:59".
    /// </summary>
    void CoolTimeCountDown()
    {
        if (nextTime <= Time.time)
        {
            second = CurCoolSecond;

            second--;
            _txtTimer.text = string.Format("{0:d2}:{1:d2}:{2:d2}", second / 3600, second / 60, second % 60);
            nextTime = Time.time + 1;
        }
    }

    public void GetCooTimeByFreeGoldTimes()
    {

        // Uses today equal the daily allowance minus the remaining count; a missing key counts as
        // none remaining. The count maps 0 to 0 s, 1 to 180, 2 to 300, 3 to 600 and any other
        // value to 900.
        int usedTimes = PlayerData.DAY_FREEGOLD_TIMES - PlayerPrefs.GetInt("RemainingFreeGoldTimes", 0);
        switch (usedTimes)
        {
            case 0:
                second = 0;
                break;
            case 1:
                second = 180;
                break;
            case 2:
                second = 300;
                break;
            case 3:
                second = 600;
                break;
            default:
                second = 900;
                break;

        }
    }
    #endregion
    #region 兑换
    /// <summary>
    /// 显示商店按钮
    /// </summary>
    public void ShowShopButton()
    {
        // The shop button follows the pay-estimate switch.
        if (LorroFenAdManager.Instance.CanShowSwich(LorroFenSdk.SWICHTYPE_PAY_ESTIMATE))
        {
            _btnShop.gameObject.SetActive(true);
        }
        else
        {
            _btnShop.gameObject.SetActive(false);
        }
    }

    public void BackShopPanel()
    {
        ShopPanel.SetActive(false);
    }

    public void ClickOnShopButton()
    {
        ShopPanel.SetActive(true);
    }
    /// <summary>
    /// 显示兑换按钮
    /// </summary>
    public void ShowChangeButton()
    {
        // Uses the same customer-service switch as the about-us button, so the two buttons appear
        // together.
        if (LorroFenAdManager.Instance.CanShowSwich(LorroFenSdk.SWICHTYPE_KEFU))
        {
            _btnChange.gameObject.SetActive(true);
        }
        else
        {
            _btnChange.gameObject.SetActive(false);
        }
    }

    public void ClickOnChangeButton()
    {
        ChangePanel.SetActive(true);
    }

    public void BackChangePanel()
    {
        ChangePanel.SetActive(false);

    }

    public void Redeem()
    {
        // Sends the typed code text unchanged to the ad manager's redeem flow.
        LorroFenAdManager.Instance.Redeem(code.text);
    }
    #endregion

    #region 在主页面显示去除广告标志
    /// <summary>
    /// 显示去除广告标志
    /// </summary>
    public void ShowNoAdSign()
    {
        // The no-ad badge needs both the ad manager's ad tip and the remove-ad switch.
        if (LorroFenAdManager.Instance.IsShowAdTip() && LorroFenAdManager.Instance.CanShowSwich(LorroFenSdk.SWICHTYPE_REMOVEAD))
        {
            _objNoadSign.SetActive(true);
        }
        else
        {
            _objNoadSign.SetActive(false);
        }
    }

    /// <summary>
    /// 是否显示免费金币按钮
    /// </summary>
    public void ShowFreeGoldButton()
    {
        // Only toggles whether the button can be clicked, using the same four conditions as
        // ShowFreeGold; the button stays visible.
        if (ShowFreeGold())
        {
            _btnFreeGold.interactable = true;
        }
        else
        {
            _btnFreeGold.interactable = false;
        }
    }

    #endregion

    #region  签到

    /// <summary>
    /// When isAuto is true, the panel opens only on the first entry of a new day while SgnedCount
    /// is 7 or less, and the entry time is recorded first. A manual call always opens it.
    /// </summary>
    public void ShowSignCenter(bool isAuto)
    {
        if (isAuto)
        {
            if (!PlayerData.Instace.IsNewGoIntoGameDay || PlayerPrefs.GetInt("SgnedCount") > 7)
            {
                return;
            }
            else
            {
                PlayerPrefsTools.RecordGoIntoTime();

            }
        }

        SignPanel.SetActive(true);

        string[] strArr = new string[2];
        // Enables only the button whose day number equals SgnedCount, and only on a new sign-in
        // day; for example SgnedCount 3 enables "Day_3" alone.
        foreach (var btn in _signButtons)
        {
            strArr = btn.name.Split('_');

            if (int.Parse(strArr[1]) == PlayerPrefs.GetInt("SgnedCount"))
            {
                if (PlayerData.Instace.IsNewSignDay)
                {
                    btn.interactable = true;
                }
                else
                {
                    btn.interactable = false;
                }
            }
            else
            {
                btn.interactable = false;
            }

        }
    }

    /// <summary>
    /// Checks again that the clicked day matches SgnedCount, so an earlier or later day gives
    /// nothing. A match marks the button claimed, advances the count, records the sign time and
    /// pays that day's coins.
    /// </summary>
    public void SignClick(Button button)
    {
        string[] strArr = new string[2];
        strArr = button.name.Split('_');

        if (int.Parse(strArr[1]) == PlayerPrefs.GetInt("SgnedCount"))
        {
            button.interactable = false;
            button.transform.Find("Text").gameObject.SetActive(false);
            button.transform.Find("HasSigned").gameObject.SetActive(true);
            PlayerPrefs.SetInt("SgnedCount", PlayerPrefs.GetInt("SgnedCount") + 1);
            PlayerPrefsTools.RecordSigndeTime();
            int singCoinNums = 0;
            // Day rewards are 50, 150, 300, 400, 600, 700 and 1000 coins; for example day 4 adds
            // 400, and any number outside 1 to 7 adds 0.
            switch (int.Parse(strArr[1]))
            {
                case 1:
                    singCoinNums = 50;
                    break;
                case 2:
                    singCoinNums = 150;
                    break;
                case 3:
                    singCoinNums = 300;
                    break;
                case 4:
                    singCoinNums = 400;
                    break;
                case 5:
                    singCoinNums = 600;
                    break;
                case 6:
                    singCoinNums = 700;
                    break;
                case 7:
                    singCoinNums = 1000;
                    break;
            }
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + singCoinNums);
            RefreshCoins();
            // Clears the sign-in red dot after a claim, the reverse of ShowSignRedDot.
            _redDot[1].gameObject.SetActive(false);
        }
    }

    public void CloseSignPanel()
    {
        SignPanel.SetActive(false);
    }
    #endregion

    #region 红点推荐
    //显示版本号
    public void ShowVersionCode()
    {
        _versionTxt.text= Application.version;
    }

    //是否显示签到红点
    public void ShowSignRedDot()
    {
        // The sign-in red dot shows only on a new sign-in day.
        if (PlayerData.Instace.IsNewSignDay)
        {
            _redDot[1].gameObject.SetActive(true);
        }
        else
        {
            _redDot[1].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// num must be integer text, because GetNotifyReward parses it with int.Parse.
    /// </summary>
    public void ShowNotify(string num)
    {
        BasePopUpWin.SetActive(true);
        BasePopUpWin.transform.Find("Bg/RewardFromNotify").gameObject.SetActive(true);
        _rewardNums.text = num;
    }

    public void GetNotifyReward()
    {
        // Pays the amount shown in the label through the ad manager, then closes the overlay and
        // the notify window.
        LorroFenAdManager.Instance.AddCoins(int.Parse(_rewardNums.text));
        BasePopUpWin.SetActive(false);
        BasePopUpWin.transform.Find("Bg/RewardFromNotify").gameObject.SetActive(false);
    }
    #endregion

    #region 礼包
    /// <summary>
    /// Shows the icon only if the bag was not bought, the guide is finished and the deadline has
    /// not passed. The bag panel opens once, while the menu is hidden, after GuideOver sets
    /// NoviceguideOver to 3, because the flag is then changed to 1.
    /// </summary>
    public void ShowGiftBagIcon()
    {
        _giftBag.gameObject.SetActive(false);
        if ((PlayerPrefs.GetInt("BuyGiftBag", 0) != 3) && (PlayerPrefs.GetInt("Noviceguide") == 3) && !_isGiftBagTimeOver)
        {
            _giftBag.gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("NoviceguideOver") == 3 && !MainPanel.activeSelf)
        {
            _giftBagPanel.gameObject.SetActive(true);
            BasePopUpWin.SetActive(true);
            PlayerPrefs.SetInt("NoviceguideOver", 1);
        }
    }

    /// <summary>
    /// Hides the icon, the panel and the overlay together.
    /// </summary>
    public void CloseGiftBag()
    {
        _giftBag.gameObject.SetActive(false);
        _giftBagPanel.gameObject.SetActive(false);
        BasePopUpWin.SetActive(false);
    }
    #endregion



}
