// The start: does the Unity player's part and no more. It builds each scene the game loads the way
// its scene file would (ManagerObj tagged "GameManager" with the scene's scripts, AudioMng and
// AdsManager; the blank placeholder "Panel" under it; the inspector fields the scripts read), runs
// frames and takes the player's taps, one command a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Host
{
	static GameObject manager, panel;

	/// <summary>The scene table: what each scene file would hold.</summary>
	public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>
	{
		{ "TopScene", () => Add<TopSceneController>() },
		{ "RoomSelectScene", () => Fill(Add<RoomSelectSceneController>(), "goUIPanel", panel, "asButtonSE", Clip("asButtonSE")) },
		{ "StageStart", () => Add<StageStart>() },
		{ "OpenningScene", Openning },
		{ "Room001", () => Room<Stage1>(1) },
		{ "Room002", () => Room<Stage2>(2, "goChangeKeyAtlas") },
		{ "Room003", () => Room<Stage3>(3, "goItem5NewAtlasPrefab", "goItem7NewAtlasPrefab") },
		{ "Room004", () => Room<Stage4>(4, "goItem5NewAtlasPrefab", "goItem7NewAtlasPrefab") },
		{ "Room005", () => Room<Stage5>(5, "goItem1NewAtlasPrefab", "goPaiNewAtlas2Prefab", "goPaiNewAtlas3Prefab", "goPaiNewAtlas4Prefab") },
		{ "Room006", () => Room<Stage6>(6, "goItem2ClosePrefab", "goItem2OpenPrefab") },
		{ "Room007", () => Room<Stage7>(7, "goItem2ClosePrefab", "goItem2OpenPrefab", "goBagClosePrefab", "goBagOpenPrefab", "goLumpOnPrefab", "goLumpOffPrefab",
			"goLumpBackClosePrefab", "goLumpBackOpenPrefab", "goUnderBedLightPrefab", "goCarPrefab", "goCarBackPrefab", "goCarBackOpenPrefab", "goCarBoxPrefab") },
		{ "ClearScene", ClearScene },
		{ "AllClearScene", () => Fill(Add<AllClearSceneController>(), "goUIPanel", panel, "bgObj", Blank("Bg")) },
		{ "GalleryScene", () => { Fill(Add<GameManager>(), "goUIPanel", panel); Fill(Add<GalleryScene>(), "goPanel", Blank("GalleryPanel")); } },
	};

	/// <summary>Loads a scene now, as Application.LoadLevel does at the end of a frame.</summary>
	public static void Load(string name)
	{
		Action build;
		if (!Scenes.TryGetValue(name, out build))
		{
			Engine.Log("[scene] no such scene: " + name);
			return;
		}
		Engine.Log("[scene] " + name);
		Engine.Load(() =>
		{
			manager = new GameObject("ManagerObj");
			manager.tag = "GameManager";
			manager.AddComponent<AdsManager>();
			AudioMng audio = manager.AddComponent<AudioMng>();
			foreach (FieldInfo f in typeof(AudioMng).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
				f.SetValue(audio, Clip(f.Name));
			panel = Engine.Blank("Panel", manager.transform);
			build();
		});
	}

	static T Add<T>() where T : Component
	{
		return manager.AddComponent<T>();
	}

	static GameObject Blank(string name)
	{
		return Engine.Blank(name, panel.transform);
	}

	static GameObject AtlasHolder(string name)
	{
		GameObject holder = Blank(name);
		holder.AddComponent<UIAtlas>();
		return holder;
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	static TextAsset Table(string file)
	{
		return new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Text", file)));
	}

	/// <summary>Sets inspector fields, private [SerializeField] ones included: name, value, ...</summary>
	static T Fill<T>(T script, params object[] pairs)
	{
		for (int i = 0; i < pairs.Length; i += 2)
			typeof(T).GetField((string)pairs[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, pairs[i + 1]);
		return script;
	}

	static TalkingFrameManager Talk(string csvFile)
	{
		return Fill(Add<TalkingFrameManager>(), "goMngBoj", manager, "goUIPanel", panel, "csvFile", Table(csvFile));
	}

	static void Openning()
	{
		Fill(Add<GameManager>(), "goUIPanel", panel);
		Talk("Opening.csv");
		Fill(Add<OpenningMng>(), "goPanelBase", Blank("PanelBase"), "goEndingPrefab", AtlasHolder("EndingAtlas"));
	}

	static void Room<T>(int stage, params string[] atlasHolders) where T : Component
	{
		GameManager game = Fill(Add<GameManager>(), "goUIPanel", panel, "goPlace", Blank("Place"), "goFooter", Blank("Footer"),
			"goHeaderItemBox", Blank("HeaderItemBox"), "goPanelZoom", Blank("PanelZoom"));
		for (int i = 1; i <= 9; i++) Fill(game, "goZmItem" + i + "Atlas", AtlasHolder("ZmItem" + i + "Atlas"));
		for (int i = 1; i <= 19; i++) Fill(game, "uiaBgView" + i, AtlasHolder("BgView" + i + "Atlas").GetComponent<UIAtlas>());
		T room = Add<T>();
		foreach (string holder in atlasHolders) Fill(room, holder, AtlasHolder(holder));
		Fill(Talk("Stg0" + stage + ".csv"), "goSerifPrefab", Blank("SerifPrefab"), "csvFileCommon", Table("Common.csv"),
			"csvFileItem", Table("Item.csv"), "csvFileHint", Table("Hint.csv"));
		if (stage != 1) return;
		GameObject doll = Blank("Doll2");
		doll.AddComponent<Doll>();
		doll.SetActive(false);
	}

	static void ClearScene()
	{
		GameObject next = Blank("NextStage");
		next.AddComponent<UISprite>();
		next.AddComponent<UIButtonMessage>();
		Fill(Add<ClearSceneController>(), "goUIPanel", panel, "bgObj", Blank("Bg"), "messageObj", Blank("Message"),
			"goReloadBg", Blank("ReloadBg"), "nexStageObj", next);
	}

	// ---- the player's commands

	/// <summary>Runs one command line, then one frame; false on quit.</summary>
	public static bool Run(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		switch (words[0])
		{
			case "quit":
				return false;
			case "tap":
				Tap(words.Length > 1 ? string.Join(" ", words.Skip(1)) : "");
				break;
			case "send":
				Send(words[1], words.Length > 2 ? int.Parse(words[2]) : 0, words.Length > 3 ? words[3] : "");
				break;
			case "wait":
				Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
				break;
			case "look":
				Engine.Log(Look());
				break;
			default:
				Engine.Log("[host] unknown command: " + line);
				break;
		}
		Engine.Frame();
		return true;
	}

	/// <summary>A touch on the active object of that name: it gets OnClick, as NGUI sends it.</summary>
	public static void Tap(string name)
	{
		GameObject target = Engine.Objects().FirstOrDefault(go => go.name == name && go.activeInHierarchy);
		if (target == null) Engine.Log("[host] nothing to tap: " + name);
		else target.SendMessage("OnClick");
	}

	/// <summary>A button with this preset, clicked: the game's own dispatch runs.</summary>
	public static void Send(string functionName, int intArgument, string strArgument)
	{
		GameObject button = new GameObject("send");
		GameButtonManager gbm = button.AddComponent<GameButtonManager>();
		gbm.functionName = functionName;
		gbm.intArgument = intArgument;
		gbm.strArgument = strArgument;
		button.SendMessage("OnClick");
		UnityEngine.Object.Destroy(button);
	}

	/// <summary>Lets simulated time run; the command's own frame is the last of it.</summary>
	public static void Wait(float seconds)
	{
		for (int i = (int)Math.Round(seconds / Time.deltaTime) - 1; i > 0; i--) Engine.Frame();
	}

	/// <summary>The stand-in for the screen: the active objects under Panel with their sprites
	/// and texts.</summary>
	public static string Look()
	{
		StringBuilder screen = new StringBuilder();
		GameObject root = GameObject.Find("Panel");
		Look(root.transform, 0, screen);
		return screen.ToString().TrimEnd();
	}

	static void Look(Transform t, int depth, StringBuilder screen)
	{
		UISprite sprite = Engine.Components(t.gameObject).OfType<UISprite>().FirstOrDefault();
		UILabel label = Engine.Components(t.gameObject).OfType<UILabel>().FirstOrDefault();
		screen.Append(new string(' ', depth * 2)).Append(t.name);
		if (sprite != null && !string.IsNullOrEmpty(sprite.spriteName)) screen.Append(" [").Append(sprite.spriteName).Append(']');
		if (label != null && !string.IsNullOrEmpty(label.text)) screen.Append(" \"").Append(label.text.Replace("\n", "@")).Append('"');
		screen.AppendLine();
		for (int i = 0; i < t.childCount; i++)
			if (t.GetChild(i).gameObject.activeInHierarchy) Look(t.GetChild(i), depth + 1, screen);
	}

	/// <summary>Starts at TopScene (or the scene named) and reads commands from standard input.</summary>
	public static void Main(string[] args)
	{
		Engine.LoadLevelHandler = Load;
		Load(args.Length > 0 ? args[0] : "TopScene");
		Engine.Frame();
		string line;
		while ((line = Console.ReadLine()) != null && Run(line)) { }
	}
}
