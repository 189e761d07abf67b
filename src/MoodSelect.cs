/*
 * Drives the level selection screen. Start shows the coin count and asks each child BtnLevel to
 * lock or unlock against the highest unlocked level. SelectMood stores the chosen level, looks up
 * its scene name in the level config content, sets a random rain flag, shows the loading object
 * and gives SceneLoader the scene to load.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MoodSelect : MonoBehaviour {
    #region //Variables

    [Header("GameObjects")]
    public GameObject LockInfo;
    public GameObject loadObj;
    public GameObject Shop;

    [Header("Texts")]
    public Text Coins;//我们拥有的金币
    public Text playone;//第一关所要的金币
    public Text playtwo;//第二关所要的金币
    public Text desertLockText;
    public BtnLevel[] ListBtnLevel;

    public int desertLockGold = 2000;
    #endregion
    private void Awake()
    {
        // Filled in Awake so that the refresh in Start can use it; GetComponentsInChildren without
        // arguments skips inactive children.
        ListBtnLevel = GetComponentsInChildren<BtnLevel>();
    }
    // Use this for initialization
    void Start () {

        ReFreshMes();
    }

    private void ReFreshMes()
    {
        //金币数量
        Coins.text = PlayerPrefs.GetInt("Coins") + "";
        int maxUnlockLevel = PlayerPrefsTools.MaxUnlockLevel;


        for (int i = 0; i < ListBtnLevel.Length; i++)
        {
            ListBtnLevel[i].CheckUnlock(maxUnlockLevel);
        }
    }

    /// <summary>
    /// 进入对应的关卡
    /// </summary>
    /// <param name="levelIndex"></param>
    public void SelectMood(int levelIndex)
    {
        ExitGame.Instance.PanelSort = ExitGame.PANELSORT.GamingPanel;
        ExitGame.Instance.MainWinSort= ExitGame.MAINWINSORT.MainWin;
        PlayerData.Instace.SetCurLevelIndex(levelIndex);
        PlayerPrefs.SetInt("levelIndex", levelIndex);
        PlayerPrefs.Save();
        StartGame(GetLevelNameByIndex(levelIndex));


    }

    private void StartGame(string moodName)
    {
        // Random.Range with int arguments excludes the upper bound, so this yields 0 or 1, giving
        // a 50% chance of rain flag 3.
        int Rain = Random.Range(0, 2);
        if (Rain == 0)
        {
            PlayerPrefs.SetInt("ShowCarRain", 3);

        }
        else
        {
            PlayerPrefs.SetInt("ShowCarRain", 0);

        }
        
        LorroFenAdManager.Instance.HideBanner();
        PlayerPrefs.SetString("LevelSceneName", moodName);
        this.gameObject.SetActive(false);

        loadObj.SetActive(true);

        // SceneLoader reads the name back from PlayerPrefs, the same value stored two lines above.
        SceneLoader.sceneToBeLoaded= PlayerPrefs.GetString("LevelSceneName");
        LorroFenAdManager.Instance.StartLevel(PlayerData.Instace.CurLevelIndex.ToString());
    }

    /// <summary>
    /// 根据levelIndex获取关卡场景名
    /// </summary>
    /// <param name="levelIndex"></param>
    /// <returns></returns>
    private string GetLevelNameByIndex(int levelIndex)
    {
      // Looks up the config by levelIndex; a level index with no config entry leaves content
      // without a scene to return.
      var content=  ContentManager.Instance.FindContent<LevelConfigContent>(levelIndex, ContentManager.Instance.DicLevelConfigContents);
        return content.SceneName;
    }



}
