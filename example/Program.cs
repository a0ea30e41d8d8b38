/*
 * The example host: plays Unity's part for the game's scripts. It registers the build's scenes,
 * loads the character menu, plays its first frame (as in Unity, no input comes before Start) and
 * reads commands from standard input, one a line, until the input ends:
 *   press NAME        an NGUI press and release sent to the object of that name
 *   KEY... SECONDS    holds those keys (Unity's names; mouse0 and mouse1 for the buttons) for
 *                     that many seconds of game time; SECONDS alone holds nothing
 * After each command it prints the loaded level, Lenzo's position (on the menu, the costume
 * shown) and the candy label's text.
 */
using System;
using System.Globalization;
using UnityEngine;

class Program
{
	static void Main()
	{
		Scenes.Register();
		Host.Load("MainMenu");
		Host.Run(Host.Step);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 2 && words[0] == "press")
			{
				GameObject button = GameObject.Find(words[1]);
				if (button != null)
				{
					button.SendMessage("OnPress", true);
					button.SendMessage("OnPress", false);
				}
			}
			else if (words.Length > 0)
			{
				Host.Hold(words[..^1]);
				Host.Run(float.Parse(words[^1], CultureInfo.InvariantCulture));
				Host.Hold();
			}
			else
			{
				continue;
			}
			Console.WriteLine(Report());
		}
	}

	static string Report()
	{
		GameObject lenzo = GameObject.Find("Lenzo_GO");
		GameObject menu = GameObject.Find("MainMenuController");
		GameObject label = GameObject.Find("CandyCountLabel");
		string shown = lenzo != null ? "Lenzo " + lenzo.transform.position
			: menu != null ? "costume " + menu.GetComponent<MainMenuController>().currentCharacterNumber
			: "no Lenzo";
		return Application.loadedLevelName + "  " + shown + "  " + (label != null ? label.GetComponent<UILabel>().text : string.Empty);
	}
}
