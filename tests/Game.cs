// Test helper: a fresh run of the game in this process, as play/ runs it, with its own
// PlayerPrefs file and everything the engine prints kept for the test to read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Game : IDisposable
{
	public readonly List<string> Printed = new List<string>();
	readonly string prefs = Path.GetTempFileName();

	/// <summary>Starts at scene with clearedStages saved, after one frame.</summary>
	public Game(string scene = null, int clearedStages = 0, int stage = 1)
	{
		Engine.Log = Printed.Add;
		Engine.LoadLevelHandler = Host.Load;
		PlayerPrefs.file = prefs;
		if (clearedStages > 0) GameinfoScript.setClearStage(clearedStages);
		GameinfoScript.challengeStageNum = stage;
		GameinfoScript.bBadEndFlg = GameinfoScript.bTrueEndFlg = GameinfoScript.bNomalEnd1Flg = GameinfoScript.bNomalEnd2Flg = false;
		Engine.Load(() => { });
		if (scene != null)
		{
			Host.Load(scene);
			Engine.Frame();
		}
	}

	/// <summary>Runs the host's commands, one a line.</summary>
	public Game Do(string commands)
	{
		foreach (string line in commands.Split('\n', ';')) Host.Run(line);
		return this;
	}

	public IEnumerable<string> Errors { get { return Printed.Where(l => l.StartsWith("[error]")); } }

	public string Scene { get { return Printed.LastOrDefault(l => l.StartsWith("[scene] ")); } }

	public T Find<T>() where T : Component { return GameObject.Find("ManagerObj").GetComponent<T>(); }

	public void Dispose()
	{
		Engine.Log = Console.WriteLine;
		File.Delete(prefs);
	}
}
