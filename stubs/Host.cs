// Stand-in for the Unity player and its scenes: Main loads a build index and plays the player's
// typed lines; Build sets up of each scene only what the scripts cannot run without. The tests
// play through the same calls.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	const int dragFrames = 10;
	static readonly string[] controllers = { null, "s1_Loading", "s2_Truck", "s3_Shape", "s4_Fixing", "s5_BoardPaper", "s6_Dice", "s7_Final", "s8_Play" };

	static void Main(string[] args)
	{
		Start(args.Length > 0 ? int.Parse(args[0]) : 1);
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
	}

	/// <summary>Plays one typed line: wait S, tap NAME, drag NAME X Y or show NAME.</summary>
	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 2 && words[0] == "wait") Wait(Number(words[1]));
		else if (words.Length == 2 && words[0] == "tap") Tap(words[1]);
		else if (words.Length == 4 && words[0] == "drag") Drag(words[1], Number(words[2]), Number(words[3]));
		else if (words.Length == 2 && words[0] == "show") Console.WriteLine(Show(words[1]));
		else if (words.Length > 0) Console.WriteLine("lines: wait S, tap NAME, drag NAME X Y, show NAME");
	}

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	/// <summary>Starts a new game on the scene of that build index.</summary>
	public static void Start(int level) => Engine.NewGame(level);

	/// <summary>Runs frames for that many seconds of game time.</summary>
	static void Wait(float seconds)
	{
		for (int i = (int)Math.Round(seconds / Engine.step); i > 0; i--) Engine.Frame();
	}

	static void Tap(string name)
	{
		Engine.Frame(() => GameObject.Find(name).GetComponent<tk2dButton>()?.Tap());
	}

	/// <summary>Presses on the object where it has an enabled collider, moves it over several
	/// frames to world x, y and lets go.</summary>
	static void Drag(string name, float x, float y)
	{
		GameObject held = GameObject.Find(name);
		bool hit = held.components.OfType<Collider>().Any(c => c.enabled);
		Vector3 start = held.transform.position;
		Engine.Frame(() => Press(held, hit, start, "OnMouseDown"));
		for (int i = 1; i <= dragFrames; i++)
		{
			float done = (float)i / dragFrames;
			Engine.Frame(() => Press(held, hit, new Vector3(start.x + (x - start.x) * done, start.y + (y - start.y) * done), "OnMouseDrag"));
		}
		Engine.Frame(() => Press(held, hit, new Vector3(x, y), "OnMouseUp"));
	}

	static void Press(GameObject held, bool hit, Vector3 at, string message)
	{
		Input.mousePosition = at;
		if (hit) held.SendMessage(message);
	}

	/// <summary>One line: world and local position, parent, scale, sprite, alpha and order.</summary>
	public static string Show(string name)
	{
		Transform t = GameObject.Find(name).transform;
		tk2dSprite sprite = t.GetComponent<tk2dSprite>();
		return string.Format(CultureInfo.InvariantCulture, "{0}: world {1:0.##} {2:0.##} local {3:0.##} {4:0.##} parent {5} scale {6:0.##} {7:0.##} sprite {8} alpha {9:0.##} order {10}",
			name, t.position.x, t.position.y, t.localPosition.x, t.localPosition.y, t.parent == null ? "none" : t.parent.name,
			t.localScale.x, t.localScale.y, sprite.spriteName, sprite.color.a, sprite.SortingOrder);
	}

	/// <summary>What only the Unity scene held: the controller, the camera, tags, the buttons'
	/// targets and messages, and the few objects that must be in place.</summary>
	internal static void Build(int level)
	{
		if (level == 0) return;
		GameObject controller = new GameObject(controllers[level]);
		controller.AddComponent(Type.GetType(controllers[level]));
		new GameObject("tk2dCamera").AddComponent<Camera>();
		if (level < 8) Button("next", controller, "next");
		switch (level)
		{
			case 1:
				Tag("blocks", "load", 6);
				Button("okbtn", controller, "OKBtn");
				Button("replaybtn", controller, "ReplayBtn");
				controller.GetComponent<s1_Loading>().Timer = GameObject.Find("timer").GetComponent<tk2dTextMesh>();
				break;
			case 3:
				Tag("wood", "wood", 3);
				Tag("paper", "paper", 3);
				Button("btn", controller, "Btn");
				Children("cuttingboard", "circle");
				Track("col1", -3.5f);
				Track("col2", -8f);
				break;
			case 4:
				Button("btn1", controller, "Btns", 1);
				Button("btn2", controller, "Btns", 2);
				Children("cuttingboard", "glue", "circle");
				break;
			case 5:
				Button("roller", controller, "Btn");
				break;
			case 6:
				Tag("molds", "mold", 6);
				Button("btn1", controller, "Btn", 1);
				Button("btn2", controller, "Btn", 2);
				for (int i = 1; i <= 2; i++) GameObject.Find("layer" + i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
				break;
			case 7:
				Tag("items", "item", 5);
				break;
			case 8:
				Button("home", controller, "home");
				Button("replay", controller, "replay");
				Button("rate", controller, "rate");
				break;
		}
	}

	static void Tag(string tag, string prefix, int count)
	{
		for (int i = 1; i <= count; i++) GameObject.Find(prefix + i).tag = tag;
	}

	static void Button(string name, GameObject target, string message, object value = null)
	{
		tk2dButton button = GameObject.Find(name).AddComponent<tk2dButton>();
		button.target = target;
		button.TouchDown = message;
		button.value = value;
	}

	/// <summary>Six children for each prefix, numbered from 1.</summary>
	static void Children(string name, params string[] prefixes)
	{
		Transform parent = GameObject.Find(name).transform;
		foreach (string prefix in prefixes)
			for (int i = 1; i <= 6; i++) GameObject.Find(prefix + i).transform.parent = parent;
	}

	/// <summary>A disabled box collider on tool1's track, at y -1.8.</summary>
	static void Track(string name, float x)
	{
		GameObject.Find(name).transform.position = new Vector3(x, -1.8f);
		GameObject.Find(name).AddComponent<BoxCollider>().enabled = false;
	}
}
