/*
 * Stores the chosen control scheme index in the Controll preference and relabels the buttons: the
 * selected one reads CURRENT in grey and the others read USE in white.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControllSelection : MonoBehaviour
{
    public Text[] texts;


    void Start()
    {
        RefreshMes();
    }
    public void SelectControl(int id)
    {
        
        PlayerPrefs.SetInt("Controll", id);
        RefreshMes();
    }
    
    public void SetFalse(GameObject target)
    {
        target.SetActive(false);
    }
    void RefreshMes()
    {
        for (int i = 0; i < texts.Length; i++)
        {
            if (i == PlayerPrefs.GetInt("Controll"))
            {
                // A Languages value of 0 picks English text and any other value picks Chinese; the
                // parent Image is greyed along with the label.
                texts[i].text = PlayerPrefs.GetInt("Languages") == (int)LanguageType.English ? "CURRENT" : "已选择";
                texts[i].color = Color.gray;
                texts[i].gameObject.GetComponentInParent<Image>().color = Color.gray;
            }
            else
            {
                texts[i].text = PlayerPrefs.GetInt("Languages") == (int)LanguageType.English ? "USE" : "使用";
                texts[i].color = Color.white;
                texts[i].gameObject.GetComponentInParent<Image>().color = Color.white;
            }
        }
    }
}
