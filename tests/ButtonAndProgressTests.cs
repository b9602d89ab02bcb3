/*
 * Checks that a button's fields decide which method on the object tagged GameManager its OnClick
 * reaches and with what argument, and that a saved clear stage is read back. Each click runs in a
 * freshly loaded engine, so results from one click never carry into the next.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ButtonAndProgressTests
{
	public class Receiver : MonoBehaviour
	{
		public readonly List<string> calls = new List<string>();

		void noValue() { calls.Add("none"); }

		void withInt(int value) { calls.Add("int " + value); }

		void withString(string value) { calls.Add("string " + value); }

		void withArray(string[] values) { calls.Add("array " + string.Join("|", values)); }
	}

	/// <summary>
	/// The Receiver sits on a ManagerObj tagged GameManager, and the button is a separate object
	/// that gets OnClick sent to it. Only the Receiver's list is returned, so the test sees just
	/// the calls this one click produced.
	/// </summary>
	static List<string> Click(string functionName, int intArgument, string strArgument, bool arrFlg = false)
	{
		Engine.Load(() => { });
		GameObject manager = new GameObject("ManagerObj");
		manager.tag = "GameManager";
		Receiver receiver = manager.AddComponent<Receiver>();
		GameButtonManager button = new GameObject("Button").AddComponent<GameButtonManager>();
		button.functionName = functionName;
		button.intArgument = intArgument;
		button.strArgument = strArgument;
		button.arrFlg = arrFlg;
		button.gameObject.SendMessage("OnClick");
		return receiver.calls;
	}

	[Fact]
	public void ButtonSendsWhatItsFieldsSay()
	{
		using (new Game())
		{
			Assert.Equal(new[] { "none" }, Click("noValue", 0, ""));
			Assert.Equal(new[] { "int 3" }, Click("withInt", 3, ""));
			Assert.Equal(new[] { "string Open" }, Click("withString", 0, "Open"));
			// With arrFlg false, withArray is still expected to get an array, here built from the
			// int and the string: 1 and "Bed" give "array 1|Bed".
			Assert.Equal(new[] { "array 1|Bed" }, Click("withArray", 1, "Bed"));
			Assert.Equal(new[] { "array 0|" }, Click("withArray", 0, "", true));
			// An empty function name must reach no method at all.
			Assert.Empty(Click("", 0, ""));
		}
	}

	[Fact]
	public void ClearProgressSurvivesANewLoad()
	{
		using (new Game())
		{
			GameinfoScript.setClearStage(3);
			// The self-assignment goes through the PlayerPrefs file setter again and stands for a
			// new load; stage 3 must still come back after it.
			PlayerPrefs.file = PlayerPrefs.file;
			Assert.Equal(3, GameinfoScript.getClearStage());
		}
	}
}
