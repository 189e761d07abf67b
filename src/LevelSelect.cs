/*
 * Runs a level-select screen whose state lives in PlayerPrefs: current level index, coin balance,
 * per-level unlock flags and best times. ReFreshMes reads that state, activates the matching level
 * object from the LevelLoader on the Player-tagged object, and updates the lock, price and time
 * display. The arrow handlers hide the current level object, step and save the index, then
 * refresh; unlocking spends coins and refreshes too.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class LevelSelect : MonoBehaviour {

	public int[] levelValues;
	public Button nextBtn;
	public GameObject Locks;
	public GameObject Shop;
	public GameObject LevelSelectMenu;
	public GameObject CarSelectMenu;
	public GameObject btn_Prev;
	public GameObject Btn_Next;
	public GameObject moodSelect;

	public Text Coins;
	public Text bestTime;
    public Text price;
    public Text txt_unlock;

	private int ID;


	void Start () {

    }

	public void ReFreshMes () { 
		Coins.text = PlayerPrefs.GetInt ("Coins") + ""; 
		ID = PlayerPrefs.GetInt ("LevelID");
		GameObject.FindWithTag ("Player").GetComponent<LevelLoader> ().Levels [ID].SetActive (true);
		if (ID == levelValues.Length - 1) { 
			Btn_Next.SetActive (false);
		} else if (ID == 0) {
			btn_Prev.SetActive (false);
		}

		// A stored value of 3 marks the level unlocked; any other value, including 0 for a missing
		// key, shows the lock and price.
		if (PlayerPrefs.GetInt ("Level" + ID) == 3) {
			Locks.SetActive (false);
			nextBtn.interactable = true;
		} else { 
			Locks.SetActive (true);
			nextBtn.interactable = false;
            price.text = levelValues[ID].ToString();
			// Red price means the balance cannot cover the cost.
			if (PlayerPrefs.GetInt ("Coins") < levelValues [ID]) {
				price.color = Color.red;
			} else {
				price.color = Color.white;
			}

            if (PlayerPrefs.GetInt ("Languages") == (int)LanguageType.English)
                txt_unlock.text = "LOCKED";
            else
                txt_unlock.text = "未解锁";
        }
		float minites = PlayerPrefs.GetFloat ("Minutes" + ID);
		float seconds = PlayerPrefs.GetFloat ("Seconds" + ID);
		string min = minites + "";
		string sec = Mathf.Floor (seconds) + "";
		// Pads both parts to two digits: 3 minutes and 7.8 seconds show as 03:07.
		if (minites < 10) {
			min = "0" + minites;
		} if (seconds < 10) { 
			sec = "0" + Mathf.Floor (seconds);
		}
		bestTime.text = "" + min  + ":" + sec;
	} 

	public void SelectLevel () { 
	}

	public void ClickUnLock () { 
		if (PlayerPrefs.GetInt ("Level" + ID) != 3) {
			if (PlayerPrefs.GetInt ("Coins") >= levelValues [ID]) {
				Locks.SetActive (false);
				nextBtn.interactable = true;
				PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - levelValues [ID]);
				Coins.text = PlayerPrefs.GetInt ("Coins").ToString (); 
				PlayerPrefs.SetInt ("Level" + ID, 3);
				ReFreshMes ();
			} else {
				// With too few coins the shop opens instead.
				Shop.SetActive (true);
			}
		} 
	}

	public void ClickPrevBtn () { 
		if (ID > 0) { 
			Btn_Next.SetActive (true);
			// The old level object is hidden before ID changes, because ReFreshMes only activates
			// the new one.
			GameObject.FindWithTag ("Player").GetComponent<LevelLoader> ().Levels [ID].SetActive (false);
			ID--;
			PlayerPrefs.SetInt ("LevelID", ID);
			ReFreshMes ();
		}
	}
	public void ClickNextBtn () { 
		if (ID < levelValues.Length - 1) {
			btn_Prev.SetActive (true);
			GameObject.FindWithTag ("Player").GetComponent<LevelLoader> ().Levels [ID].SetActive (false);
			ID++;
			PlayerPrefs.SetInt ("LevelID", ID);
			ReFreshMes ();
		}
	}

	public void ClickBackBtn () { 
        GameObject.FindWithTag ("Player").GetComponent<LevelLoader> ().Levels [ID].SetActive (false);
	
    }

}
