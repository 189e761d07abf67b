/*
 * The first scene's script and the game's start: creates the back-key handler and the SDK
 * manager, leaves one frame for the SDK to hand on a reward that came with the launch intent
 * (RewardFromIntent), then loads the Garage.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FirstIn : MonoBehaviour
{
    public static int RewardFromIntent = 0;

    IEnumerator Start()
    {
        ExitGame.Instance.PanelSort = ExitGame.PANELSORT.StartPanel;
        LorroFenSdkManager.Instance.Build();
        yield return null;
        SceneManager.LoadScene("Garage");
    }
}
