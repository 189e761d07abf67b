/*
 * Drives the pause menu buttons. Pausing freezes game time and asks for an interstitial ad, while
 * resume, retry, next level and exit put time back to normal first. Next level advances the saved
 * level index, looks up its scene name in the level config, stores that name for the loading
 * screen and shows the loading object. Retry instead reloads the current scene. Both retry and
 * next level report the level start to the ad manager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Pause : MonoBehaviour
{
	public GameObject PauseMenu;

    public ItemManager manager;

    public GameObject EvaluateGuideGo;
    public GameObject LoadingObj;

    public void SetPause()
    {
        PauseMenu.SetActive(true);
        Time.timeScale = 0.0f;
       
        LorroFenAdManager.Instance.ShowInterstitial(LorroFenSdk.PAGE_PAUSE, false, null);
    }
    public void ShowLevelBeginInterstitial()
    {
        Time.timeScale = 1;

        LorroFenAdManager.Instance.ShowBanner(LorroFenSdk.TOP, LorroFenSdk.PAGE_MAIN);
    }

	public void Resume()
	{ 
		Time.timeScale = 1.0f;
		PauseMenu.SetActive(false);
	}
	 
	public void Retry()
	{
		Time.timeScale = 1.0f;
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        LorroFenAdManager.Instance.StartLevel(PlayerData.Instace.CurLevelIndex.ToString());
    }
    public void NextLv()
    {
        Time.timeScale = 1;
        int curLevelIndex = PlayerData.Instace.CurLevelIndex + 1;
        LevelConfigContent levelConfigContent = ContentManager.Instance.FindContent<LevelConfigContent>(curLevelIndex, ContentManager.Instance.DicLevelConfigContents);
        string SceneName = levelConfigContent.SceneName;

        PlayerData.Instace.SetCurLevelIndex(curLevelIndex);

        // With int arguments Range returns 0 or 1, so rain is turned on about half the time;
        // RainLights flashes only when ShowCarRain is 3.
        int rain = UnityEngine.Random.Range(0, 2);

        if ( rain == 0) {
            PlayerPrefs.SetInt("ShowCarRain", 3);
        } else {
            PlayerPrefs.SetInt("ShowCarRain", 0);
        }


        
        PlayerPrefs.SetString("LevelSceneName", SceneName);
        SceneLoader.sceneToBeLoaded = PlayerPrefs.GetString("LevelSceneName");
        LoadingObj.SetActive(true);
        LorroFenAdManager.Instance.StartLevel(PlayerData.Instace.CurLevelIndex.ToString());
    }
    public void Exit(string name)
	{
        LorroFenAdManager.Instance.HideBanner();

        LorroFenAdManager.Instance.ShowInterstitial(LorroFenSdk.PAGE_MAIN, false, null);

        Time.timeScale = 1.0f;
        SceneManager.LoadScene(name);
    }
}
