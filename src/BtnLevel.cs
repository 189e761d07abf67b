/*
 * A level-select button. Awake finds the child bt button and the UNLOCK overlay; a click passes
 * LevelIndex to MoodSelect and reports a level start; CheckUnlock enables the button only for
 * levels up to the unlocked index.
 */
using UnityEngine;
using UnityEngine.UI;

public class BtnLevel : MonoBehaviour
{
    public int LevelIndex;
    public MoodSelect MoodSelect;


    [HideInInspector]
    public Button BtnClickIn;
    [HideInInspector]
    public GameObject GoUnlock;
    void Awake()
    {
        BtnClickIn = transform.Find("bt").GetComponent<Button>();
        BtnClickIn.onClick.AddListener(OnBtnClick);
        GoUnlock = transform.Find("UNLOCK").gameObject;
    }
    private void OnBtnClick()
    {
        MoodSelect.SelectMood(LevelIndex);
        LorroFenAdManager.Instance.StartLevel(LorroFenUmengId.CurLevelId);
      
    }

    public void CheckUnlock(int curUnlockLevelIndex)
    {
        // With index 5 unlocked, a button whose LevelIndex is 5 is clickable, while one at 6 is
        // disabled and shows the lock overlay.
        if (LevelIndex <= curUnlockLevelIndex)
        {
            BtnClickIn.interactable = true;
            GoUnlock.SetActive(false);
        }
        else
        {
            BtnClickIn.interactable = false;
            GoUnlock.SetActive(true);
           
        }
    }
}
