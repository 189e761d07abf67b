/*
 * The host's part of loading the first scenes, as Unity would build them from the scene files:
 * each scene is built inactive, its fields set, then activated. "FirstIn" holds the FirstIn
 * script; "Garage" holds the camera and the menu Canvas with MainUtility, EvaluateGuide and every
 * object that MainUtility's fields and look-ups name, with the buttons wired as the scene would.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Fills scenes with objects when SceneManager reports them loaded. It only hears loads made after
/// Register subscribes OnSceneLoaded, so Register must come before the first LoadScene.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Each call adds another handler, so calling Register twice would build every scene twice.
        SceneManager.sceneLoaded += OnSceneLoaded;
    }

    static void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        // Scenes with any other name are left empty.
        if (scene.name == "FirstIn")
        {
            GameObject root = new GameObject("FirstIn");
            // The object is kept inactive while its component is added and switched on afterwards,
            // the same order BuildGarage keeps.
            root.SetActive(false);
            root.AddComponent<FirstIn>();
            root.SetActive(true);
        }
        else if (scene.name == "Garage")
        {
            BuildGarage();
        }
    }

    /// <summary>
    /// The active flag is the object's own. Under an inactive parent the object stays inactive in
    /// the hierarchy, so CarSelect, built active inside the inactive MainPanel, only comes alive
    /// when MainPanel is shown.
    /// </summary>
    public static GameObject Make(string name, Transform parent, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Returns the added component rather than the object, so callers reach the object through its
    /// gameObject or transform.
    /// </summary>
    public static T Make<T>(string name, Transform parent, bool active = true) where T : Component
    {
        return Make(name, parent, active).AddComponent<T>();
    }

    /// <summary>
    /// Looks the field up by name at run time, public or not. A name that matches no instance field
    /// makes GetField return null and the SetValue call throw, so a renamed MainUtility field stops
    /// the Garage from being built.
    /// </summary>
    static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
    }

    public static MainUtility BuildGarage()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.SetActive(false);
        // Camera.main looks for an active object with this tag and a Camera, so it gives null
        // until the camera is switched on at the end.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<Animator>();

        GameObject canvas = new GameObject("Canvas");
        canvas.SetActive(false);
        Transform c = canvas.transform;
        MainUtility mu = canvas.AddComponent<MainUtility>();
        canvas.AddComponent<EvaluateGuide>();

        GameObject startPanel = Make("StartPanel", c);
        Button screenStart = Make<Button>("ScreenStart", startPanel.transform);
        // The handler passes the button that was tapped, so one PanelNext serves both ScreenStart
        // and NextBtn. PanelBack takes no argument and is added directly.
        screenStart.onClick.AddListener(() => mu.PanelNext(screenStart));
        GameObject mainPanel = Make("MainPanel", c, false);
        Make("CarSelect", mainPanel.transform).AddComponent<VehicleSelect>();
        Make("CargoSelect", mainPanel.transform, false);
        Make("LevelSelect", mainPanel.transform, false);
        Button nextBtn = Make<Button>("NextBtn", c, false);
        nextBtn.onClick.AddListener(() => mu.PanelNext(nextBtn));
        Make<Button>("BackBtn", c).onClick.AddListener(mu.PanelBack);

        GameObject popUp = Make("BasePopUpWin", c, false);
        popUp.AddComponent<Button>();
        Transform bg = Make("Bg", popUp.transform).transform;
        Transform tips = Make("TipsPanel", bg, false).transform;
        GameObject tipsCoin = Make("Tips_Coin", tips, false);
        Make("WatchADGetCoins", tips, false);
        Transform notify = Make("RewardFromNotify", bg, false).transform;
        GameObject signReward = Make("SignReward", bg, false);
        Make("succ", signReward.transform);
        Make("fail", signReward.transform);
        GameObject achievement = Make("Achievement", bg, false);
        achievement.AddComponent<Achievement>();
        GameObject shop = Make("Shop", bg, false);
        GameObject dialog = Make("Dialog", bg, false);

        GameObject signPanel = Make("SignPanel", c, false);
        Button[] signButtons = new Button[7];
        // Seven day buttons, Sign_1 to Sign_7: index i holds day i + 1, so signButtons[0] is
        // Sign_1. Each has a Text child and an inactive HasSigned marker.
        for (int i = 0; i < 7; i++)
        {
            signButtons[i] = Make<Button>("Sign_" + (i + 1), signPanel.transform);
            Make<Text>("Text", signButtons[i].transform);
            Make("HasSigned", signButtons[i].transform, false);
        }

        Set(mu, "StartPanel", startPanel);
        Set(mu, "MainPanel", mainPanel);
        Set(mu, "BasePopUpWin", popUp);
        Set(mu, "ChangePanel", Make("ChangePanel", c));
        Set(mu, "ShopPanel", Make("ShopPanel", c));
        Set(mu, "SignPanel", signPanel);
        Set(mu, "BtnNext", nextBtn.gameObject);
        mu._signButtons = signButtons;
        mu._btnPraise = Make<Button>("BtnPraise", c);
        mu._btnAboutUs = Make<Button>("BtnAboutUs", c);
        mu._giftBag = Make<Image>("GiftBag", c);
        mu._giftBagPanel = Make("GiftBagPanel", c, false);
        mu._timeCount = Make<Text>("TimeCount", c);
        mu._textSumGold = Make<Text>("SumGold", c);
        mu._objFreeGold = Make<Button>("FreeGold", c).gameObject;
        mu._objTipsFreeGold = Make("TipsFreeGold", c);
        mu._TipsFreeGoldButton = Make("TipsFreeGoldButton", c);
        mu._btnFreeGold = Make<Button>("BtnFreeGold", c);
        mu._txtTimer = Make<Text>("TxtTimer", c);
        mu._btnShop = Make<Button>("BtnShop", c);
        mu._btnChange = Make<Button>("BtnChange", c);
        mu.code = Make<Text>("Code", c);
        mu._objNoadSign = Make("NoAdSign", c);
        mu.mianCam = camera;
        mu.mainMene = Make("MainMenu", c);
        mu.mainMene.AddComponent<Animator>();
        mu.carselect = Make("CarSelectMenu", c, false);
        mu.goldObj = Make("Gold", c, false);
        mu.guideObj = Make("Guide", c, false);
        // The order matters: Achievement.Init switches _redDot[0], which is RedDotAchievement.
        mu._redDot = new[] { Make<Image>("RedDotAchievement", c), Make<Image>("RedDotSign", c), Make<Image>("RedDotShop", c) };
        // Built under RewardFromNotify in the pop-up, so it is visible only while both the pop-up
        // and that panel are shown.
        mu._rewardNums = Make<Text>("RewardNums", notify);
        mu.achievement = achievement;
        mu._versionTxt = Make<Text>("Version", c);

        Shop shopScript = shop.AddComponent<Shop>();
        // Shop and MainUtility share the one SumGold text.
        shopScript.txt_gold = mu._textSumGold;
        shopScript.diaLogObj = dialog;
        shopScript.txt_dialog = Make<Text>("Text", dialog.transform);
        shopScript.Tips_coin = tipsCoin;
        shopScript.mainUtility = mu;

        // The camera goes active before the canvas, so scripts on the canvas already find an
        // active MainCamera when they are switched on.
        camera.SetActive(true);
        canvas.SetActive(true);
        return mu;
    }
}
