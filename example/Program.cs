// The host's part, which Unity plays on a phone: builds each level's objects, runs the frame loop
// of the engine stand-in (stubs/UnityEngine.cs) and reads typed input from standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Start();
		string line;
		// The loop ends when standard input runs out or when a script calls Application.Quit, and
		// quit is checked first so no further line is read once it is set.
		while (!Application.quit && (line = Console.ReadLine()) != null)
		{
			Command(line);
		}
	}

	public static void Start()
	{
		// Start can run more than once in one process (the tests call it for every Play), so quit
		// is cleared here or an earlier Quit would stop the next run.
		Application.quit = false;
		// Build has to be in place before Load, because Load calls it to make the level's objects.
		Engine.Build = Build;
		Engine.Load("menu");
	}

	public static void Command(string line)
	{
		// The split gives at most two parts, so a name with spaces stays whole in words[1]; "press
		// circle" gives ["press", "circle"].
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		float seconds;
		// An unknown name falls through to the usage line, so no frame runs for it.
		if (words[0] == "press" && words.Length == 2 && GameObject.Find(words[1]) != null)
		{
			// a finger goes down on the object
			Engine.Frame(() =>
			{
				foreach (string message in new[] { "OnMouseEnter", "OnMouseDown" })
				{
					// ToList copies the list, so a handler that adds a component, such as a tween,
					// does not break the loop; disabled Behaviours are skipped, and components
					// without the method are passed over by Call.
					foreach (Component component in GameObject.Find(words[1]).components.ToList())
					{
						if (!(component is Behaviour) || ((Behaviour)component).enabled)
						{
							Engine.Call(component, message);
						}
					}
				}
			});
		}
		else if (words[0] == "release")
		{
			// The button-up state lasts exactly one frame and is then cleared, so
			// GetMouseButtonUp(0) is true only in that frame's Update.
			Input.mouseButtonUp = 0;
			Engine.Frame();
			Input.mouseButtonUp = null;
		}
		else if (words[0] == "escape")
		{
			Input.keyDown = KeyCode.Escape;
			Engine.Frame();
			Input.keyDown = null;
		}
		else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
		{
			// The frame count is seconds divided by the fixed 0.02 s step, rounded, so "wait 1.6"
			// runs 80 frames and "wait 0.1" runs 5; a Quit stops the loop early.
			for (int frame = 0; frame < Math.Round(seconds / Time.deltaTime) && !Application.quit; frame++)
			{
				Engine.Frame();
			}
		}
		else if (words[0] == "show")
		{
			Console.WriteLine(Application.loadedLevelName);
			foreach (GameObject o in Engine.objects)
			{
				TextMesh mesh = (TextMesh)o.GetComponent(typeof(TextMesh));
				// Each object is printed with its name, position and color, and with its text in
				// quotes when it has a TextMesh.
				Console.WriteLine("  " + o.name + " " + o.transform.position + " " + o.color + (mesh != null ? " \"" + mesh.text + "\"" : ""));
			}
		}
		else
		{
			Console.WriteLine("commands: press NAME, release, escape, wait SECONDS, show");
		}
	}

	static GameObject Make(string name, float x, float y, params Type[] components)
	{
		// The constructor adds the object to Engine.objects, and components are added in the order
		// given, which sets the order of Start, Update and GetComponent.
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, y, 0);
		foreach (Type type in components)
		{
			made.AddComponent(type);
		}
		return made;
	}

	public static void Build(string level)
	{
		if (level == "menu")
		{
			Make("camera", 0, 0, typeof(Camera), typeof(AudioSource), typeof(camera));
			Make("play", 0, 1, typeof(PlayButton));
			Make("help", 0, 0, typeof(AudioSource), typeof(HelpButton));
			Make("rate", 0, -1, typeof(RateButton));
			Make("video", 0, -2, typeof(video));
			Make("best", 0, 3, typeof(TextMesh), typeof(BestScoreLabel));
		}
		else if (level == "HELP")
		{
			Make("help_play", 0, 0, typeof(help_play));
		}
		else if (level == "loading")
		{
			Make("loading", 0, 0, typeof(loading));
		}
		else if (level == "game")
		{
			Make("circle", 0, -1, typeof(circle));
			Make("saw", 0, 12.05f, typeof(DropAndLoadGame), typeof(RotateSample));
			Make("bar", 0, 0, typeof(AudioSource));
			Make("three", 10, 3.28f, typeof(three));
			Make("_2", 10, 3.28f, typeof(FadeChainSecond));
			Make("_1", 10, 3.28f, typeof(FadeOutFirst));
			Make("game_over", -10, 2, typeof(TextMesh), typeof(game_over));
			Make("Dis", -10, 1.5f, typeof(TextMesh), typeof(DisqualifyLabel));
			Make("score", -10, 1, typeof(TextMesh), typeof(scoreboard));
			Make("retry", -1, -10, typeof(retry));
			Make("menu", 1, -10, typeof(MenuButton));
			Make("camera", 0, 0, typeof(Camera), typeof(AudioSource), typeof(game_control));
			// Make returns the object, so the traffic light's color is set to opaque red before
			// any frame runs.
			Make("traffic", 0, 4, typeof(traffic)).color = new Color(1, 0, 0, 1);
			Make("points", 0, 4.5f, typeof(TextMesh), typeof(score));
			Make("click", 0, -1, typeof(click));
			Make("fade", 0, 0, typeof(FadeOutObject));
			Make("facebook", 10, -1, typeof(facebook));
			Make("shake", 0, 0, typeof(shake), typeof(collision), typeof(AudioSource));
			// what the code itself enables
			foreach (Type type in new[] { typeof(game_over), typeof(DisqualifyLabel), typeof(scoreboard), typeof(retry), typeof(MenuButton), typeof(FadeChainSecond), typeof(FadeOutFirst), typeof(DropAndLoadGame) })
			{
				// Each listed Behaviour type is disabled on every object that has one, before
				// Awake. Frame starts only enabled Behaviours, so these get no Start or Update
				// until the game's code turns them on.
				foreach (GameObject o in Engine.objects)
				{
					if (o.GetComponent(type) != null)
					{
						((Behaviour)o.GetComponent(type)).enabled = false;
					}
				}
			}
		}
		else if (level == "game_ad")
		{
			// This level has only the result panel and its two buttons, with no camera or round
			// objects.
			Make("game_over", 0.1f, 2, typeof(TextMesh), typeof(game_over_t));
			Make("Dis", 0.02f, 1.5f, typeof(TextMesh), typeof(DisqualifyStatusLabel));
			Make("score", 0.21f, 1, typeof(TextMesh), typeof(scoreboard_t));
			Make("retry", -1, -10, typeof(retry));
			Make("menu", 1, -10, typeof(MenuButton));
		}
	}
}
