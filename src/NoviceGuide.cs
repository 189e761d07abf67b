/*
 * Gives tutorial UI events simple show and hide helpers; GuideOver sets Noviceguide and
 * NoviceguideOver to 3, which MainUtility reads to stop the guide and open the gift bag once.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoviceGuide : MonoBehaviour {
    /// <summary>
    /// 设置为True
    /// </summary>
    /// <param name="target"></param>
    public void SetTrue(GameObject target)
    {
        target.SetActive(true);
    }

    /// <summary>
    /// 设置为False
    /// </summary>
    /// <param name="target"></param>
    public void SetFalse(GameObject target)
    {
        target.SetActive(false);
    }

    public void GuideOver()
    {
        PlayerPrefs.SetInt("Noviceguide", 3);
        PlayerPrefs.SetInt("NoviceguideOver", 3);
    }

    public void Guide() { }
}
