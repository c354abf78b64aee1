// The example: plays the engine's part and no more. It registers the build's scenes with the stand-in, starts on
// the menu, then reads one command a line from standard input and passes the user's input to the scripts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	static readonly string[] Menus = { "MainMenu", "SceneSlct", "LevelSelection", "SettingsDialog", "PauseMenu", "GameOverMenu", "LevelComp", "GameComplete" };
	static readonly string[] Messages = { "MsgBox", "BoardingMsg", "GotoNextPoint_msg", "AttackMsg" };
	static readonly string[] Shown = { "msgdown", "popup", "PopUp", "attackpopup" };
	static readonly string[] Sights = { "SinkingShip", "splash", "Sharks", "Blood", "ParkingSlider", "Civilpkg_1", "Floating_Civils", "DestinationBoat", "PassengerBoat" };

	public static void Main()
	{
		// Scene 0 is the main menu, as Scenes.Register numbers them.
		Begin(0);
		// The loop ends on a quit from the scripts or at the end of input.
		string line;
		while (!StandIn.QuitRequested && (line = Console.ReadLine()) != null) Run(line);
	}

	// A fresh start on a scene of the build.
	public static void Begin(int scene)
	{
		Scenes.Register();
		StandIn.Start(scene);
		StandIn.Frame();
	}

	public static void Run(string line)
	{
		// A command is a verb, a name and, for touch and slide, numbers; runs of spaces count as
		// one.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string name = words.Length > 1 ? words[1] : string.Empty;
		switch (words[0])
		{
			case "press":
				// Pedals are left out, so press reaches only plain buttons.
				Act(Scenes.Clicks, name, Scenes.Releases.Keys);
				break;
			case "hold":
				// Taking away every button without a release leaves only the pedals.
				Act(Scenes.Clicks, name, Scenes.Clicks.Keys.Except(Scenes.Releases.Keys));
				break;
			case "release":
				Act(Scenes.Releases, name, Enumerable.Empty<GameObject>());
				break;
			case "key":
				StandIn.SetKey(Enum.Parse<KeyCode>(name, true));
				break;
			case "touch":
				// touch needs both coordinates; with fewer words the index throws.
				StandIn.SetTouch(Enum.Parse<TouchPhase>(name, true), Number(words[2]), Number(words[3]));
				break;
			case "slide":
				GameObject slider = StandIn.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy && o.GetComponent<Slider>() != null);
				if (slider) slider.GetComponent<Slider>().value = Number(words[2]);
				break;
			case "wait":
				StandIn.RunSeconds(Number(name));
				return;
			case "show":
				Show();
				return;
			default:
				Console.WriteLine("unknown command: " + line);
				return;
		}
		// One frame after each input command, so the scripts see it; wait runs its own time and
		// show changes nothing.
		StandIn.Frame();
	}

	static float Number(string word)
	{
		// Invariant culture, so "0.5" parses the same whatever the machine's locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	// Calls what the active, interactable button of that name does; a hidden or locked one does nothing.
	static void Act(Dictionary<GameObject, Action> actions, string name, IEnumerable<GameObject> others)
	{
		// Names match ignoring case, and the first match in table order wins. Every key was made
		// by Scenes.Button, so the Button component is there.
		GameObject button = actions.Keys.Except(others).FirstOrDefault(o => string.Equals(o.name, name, StringComparison.OrdinalIgnoreCase) && o.activeInHierarchy && o.GetComponent<Button>().interactable);
		if (button) actions[button]();
	}

	static IEnumerable<GameObject> Up(IEnumerable<string> names)
	{
		// Objects with a Button are left out, since "MainMenu" names the menu and also buttons on
		// other menus.
		return StandIn.Objects.Where(o => o.activeInHierarchy && names.Contains(o.name) && o.GetComponent<Button>() == null);
	}

	// What a screen would show.
	public static void Show()
	{
		Console.WriteLine("scene: " + Application.loadedLevel + " " + Application.loadedLevelName);
		Console.WriteLine("menus: " + string.Join(", ", Up(Menus).Select(o => o.name)));
		Console.WriteLine("cameras: " + string.Join(", ", StandIn.Objects.Where(o => o.activeInHierarchy && o.GetComponent<Camera>() != null).Select(o => o.name)));
		Console.WriteLine("messages: " + string.Join(", ", Up(Messages).Select(o => o.name + string.Concat(Shown.Where(o.GetComponent<Animator>().GetBool).Select(p => " (" + p + ")")))));
		Console.WriteLine("also up: " + string.Join(", ", Up(Sights).Select(o => o.name)));
		Console.WriteLine("buttons: " + string.Join(", ", Scenes.Clicks.Keys.Where(o => o.activeInHierarchy).Select(o => o.name + (o.GetComponent<Button>().interactable ? "" : " (locked)") + (o.GetComponent<Toggle>() == null ? "" : o.GetComponent<Toggle>().isOn ? " (on)" : " (off)"))));
		foreach (Text text in StandIn.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Text>()).Where(t => t != null && t.text.Length > 0))
		{
			Console.WriteLine("text " + text.name + ": " + text.text.Replace("\n", " / "));
		}
		GameObject stats = StandIn.Objects.FirstOrDefault(o => o.name == "GameStats");
		GameObject player = StandIn.Objects.FirstOrDefault(o => o.name == "Player");
		// The menu scene's GameStats has no Timer.
		if (stats && stats.GetComponent<GameStats>().Timer != null) Console.WriteLine("timer: " + stats.GetComponent<GameStats>().Timer.text);
		Console.WriteLine("time scale: " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
		if (player) Console.WriteLine("boat: " + player.transform.position + (player.activeInHierarchy ? "" : " (hidden)"));
	}
}
