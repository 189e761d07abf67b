/*
 * Loads the scene named in the static sceneToBeLoaded and shows its loading progress on a slider.
 * That name must be set before this component's Start runs, because Start immediately begins
 * LoadSceneAsync inside a coroutine. Once the operation exists, Update copies its progress into
 * the slider every frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour {

    //跳转场景database--关卡选择界面或者 --home界面(exit button--quit),主界面跳转开始界面
    public static string sceneToBeLoaded;
    AsyncOperation _async;
    public Slider sldProgress;
    public Text txtTip;
    float _runTime;

    private void Awake()
    {
    }

    void Start () {
        StartCoroutine(LoadScne());
    }

    void Update()
    {
        if (_async != null)
        {
            // AsyncOperation.progress ranges from 0 to 1, matching a slider that uses the default
            // 0 to 1 range.
            sldProgress.value = _async.progress;
        }
    }

    IEnumerator LoadScne()
    {
        sldProgress.value = 0.0f;
        _async = SceneManager.LoadSceneAsync(sceneToBeLoaded);
        yield return _async;
    }

}
