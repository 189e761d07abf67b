/*
 * A persistent singleton that turns the Android back key into a press-twice exit: the first Escape
 * shows a toast and later presses open the exit prompt. It also keeps the current panel and main
 * window in static fields, which are reset to StartPanel and MainWin whenever an instance is
 * created.
 */
using UnityEngine;

public class ExitGame : MonoBehaviour
{
    private static readonly object _lock = new object();
    private static ExitGame _instance = null;
    private bool isToast;

    /// <summary>
    /// The instance is created on first access with the lock around creation, and both enum fields
    /// are reset each time a new instance is built.
    /// </summary>
    public static ExitGame Instance
    {
        get
        {
            if (_instance == null)
            {
                lock (_lock)
                {
                    var g = new GameObject("ExitGame(Global)");
                    _instance = g.AddComponent<ExitGame>();
                    DontDestroyOnLoad(g);
                    _panelSort = PANELSORT.StartPanel;
                    _mainWinSort = MAINWINSORT.MainWin;
                }
            }
            return _instance;
        }
    }

    public enum PANELSORT
    {
        StartPanel = 1,
        MenuPanel = 2,
        GamingPanel = 3
    }

    private static PANELSORT _panelSort;

    public PANELSORT PanelSort
    {
        get { return _panelSort; }
        set { _panelSort = value; }
    }

    public enum MAINWINSORT
    {
        MainWin = 1,
        CargoWin = 2,
        LevelWin = 3
    }

    private static MAINWINSORT _mainWinSort;

    public MAINWINSORT MainWinSort
    {
        get { return _mainWinSort; }
        set { _mainWinSort = value; }
    }

    private string _toast = "再次点击退出游戏";

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        ExitGames();
    }

    public void ExitGames()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (_panelSort == PANELSORT.MenuPanel)
            {
            }

                // isToast is only ever set to true here, so every Escape after the first goes
                // straight to ShowExit.
                if (!isToast)
                {
                    LorroFenAdManager.Instance.ShowToast(_toast);
                    isToast = true;
                }
                else
                {
                    LorroFenAdManager.Instance.ShowExit();
                }
                
        }
    }
}
