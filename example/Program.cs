/*
 * Starts the game as the Unity host would: loads the first scene, "FirstIn", whose script loads the
 * Garage, and runs frames. Each line of standard input is a key pressed for one frame (a KeyCode
 * name such as Escape) or "tap NAME", a tap on that active button. It ends at the end of input or
 * when the game quits, and saves PlayerPrefs as the engine does on quitting.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("FirstIn");
        for (int i = 0; i < 3; i++)
        {
            Engine.Frame();
        }
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            KeyCode key;
            if (line.StartsWith("tap "))
            {
                GameObject target = GameObject.Find(line.Substring(4));
                Button button = target == null ? null : target.GetComponent<Button>();
                if (button == null)
                {
                    Console.WriteLine("No active button named " + line.Substring(4));
                }
                else
                {
                    button.OnPointerClick(new PointerEventData(null));
                }
            }
            else if (Enum.TryParse(line, out key))
            {
                Engine.PressKey(key);
            }
            else if (line.Length > 0)
            {
                Console.WriteLine("Unknown input: " + line);
            }
            Engine.Frame();
        }
        PlayerPrefs.Save();
    }
}
