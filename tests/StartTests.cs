/*
 * Two tests run the game through the host. The first feeds a whole play script to Host.Main on
 * standard input and reads standard output. It swaps Console.In and Console.Out for string streams
 * and restores them in finally, so a failing run cannot leave the console redirected. The second
 * checks that loading a scene that does not exist is refused.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void FromTheTitleToTheFirstRoom()
	{
		using (Game game = new Game())
		{
			StringBuilder input = new StringBuilder("send roomSelectMove\nwait 1\nsend roomSelectActionNomal 1\nwait 2\n");
			// Seven nextTap steps page through the opening after room 1 is chosen; gameSceneMove
			// then enters Room001, and quit ends Main.
			for (int i = 0; i < 7; i++) input.Append("send nextTap\nwait 3\n");
			input.Append("send gameSceneMove\nwait 1\nquit\n");
			StringWriter output = new StringWriter();
			TextReader stdin = Console.In;
			TextWriter stdout = Console.Out;
			Console.SetIn(new StringReader(input.ToString()));
			Console.SetOut(output);
			// Engine log lines are sent to Console.WriteLine, so they land in the captured output
			// too.
			Engine.Log = Console.WriteLine;
			try { Host.Main(new string[0]); }
			finally { Console.SetIn(stdin); Console.SetOut(stdout); }
			string[] printed = output.ToString().Split('\n').Select(l => l.TrimEnd()).ToArray();
			Assert.Equal(new[] { "[scene] TopScene", "[scene] RoomSelectScene", "[scene] OpenningScene", "[scene] StageStart", "[scene] Room001" },
				printed.Where(l => l.StartsWith("[scene]")));
			Assert.Contains("[text] Opening, page 1", printed);
			Assert.Equal("[text] Room 1, talk 0, line 1", printed.Last(l => l.StartsWith("[text]")));
			Assert.DoesNotContain(printed, l => l.StartsWith("[error]"));
		}
	}

	[Fact]
	public void AnUnknownSceneIsRefusedAndTheGameStays()
	{
		using (Game game = new Game("TopScene"))
		{
			// Room008 is not a scene, so the last printed line reports it and the title's
			// controller is still present.
			Application.LoadLevel("Room008");
			Engine.Frame();
			Assert.Equal("[scene] no such scene: Room008", game.Printed.Last());
			Assert.NotNull(game.Find<TopSceneController>());
		}
	}
}
