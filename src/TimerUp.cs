/*
 * Shows the time elapsed since this component started as minutes and seconds, rewriting the text
 * every frame. Time.time is scaled, so the count stops while timeScale is zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerUp : MonoBehaviour
{

	
 
    
	  private float startTime;
    private string textTime;
    private float guiTime;
    private float minutes;
    private float seconds;
 
    public Text textField;  // A text filed to display the timer status

    private void Start()
    {
        // Get the time (in seconds) since the game started
        startTime = Time.time;
    }
    /// <summary>
    /// For 125.7 s elapsed, minutes is 2 and seconds is 5, shown as 02:05; minutes have no cap, so
    /// 100 minutes shows as 100.
    /// </summary>
    private void Update()
    {
        // Get the total time at that moment (in seconds)
        guiTime = Time.time - startTime;
        // Convert and calculate the minutes
        minutes = Mathf.Floor(guiTime / 60);
        // Calculate the seconds
        seconds = Mathf.Floor(guiTime % 60);
        // Filling in the timer text
        textTime = string.Format("{0:00}:{1:00}", minutes, seconds);  
        // Print the timer status to the text field
        textField.text =  textTime;
    }
}
