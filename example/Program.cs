/*
 * Drives the game scripts from console commands, one per line. Main sets Scenes.Load as the scene
 * loader, loads LevelSelect and runs one frame. It then reads lines until input ends and passes
 * each line's words to Execute. Execute either advances time, reads or writes a saved int, or
 * finds a scene object by name and moves it, sends it a message, prints its members or feeds its
 * df control mouse input. Any exception a command throws, such as from a missing word or a bad
 * number, is printed, and the loop goes on.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's part for the scripts: loads LevelSelect, runs frames, and turns typed
/// commands, one a line, into the input and contacts that the engine would deliver.
/// </summary>
public static class Program
{
	private const string Help = "commands: step S | click NAME | down NAME | up NAME | move NAME X Y | send NAME MESSAGE [V] | show NAME | pref KEY [N]";

	public static void Main()
	{
		Engine.SceneLoader = Scenes.Load;
		Application.LoadLevel("LevelSelect");
		// One fixed step of 0.02 s is exactly one frame, so the first OnEnable and Start pass has
		// run before the first command arrives.
		Engine.Run(Time.fixedDeltaTime);
		Console.WriteLine("scene LevelSelect; " + Help);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				// RemoveEmptyEntries keeps repeated spaces from making empty words; a blank line
				// gives no words, and Execute ignores it.
				Execute(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
		}
	}

	private static void Execute(string[] words)
	{
		if (words.Length == 0)
		{
			return;
		}
		if (words[0] == "step")
		{
			// Run rounds seconds over 0.02 to whole frames: "step 1" runs 50 frames, while "step
			// 0.001" rounds 0.05 down to 0 and runs none.
			Engine.Run(Number(words[1]));
			Console.WriteLine("time " + Time.time.ToString("0.##", CultureInfo.InvariantCulture));
			return;
		}
		if (words[0] == "pref")
		{
			if (words.Length > 2)
			{
				// Without a value, this only prints; a key that was never set reads as 0.
				PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
			}
			Console.WriteLine(words[1] + " = " + PlayerPrefs.GetInt(words[1]));
			return;
		}
		var commands = new[] { "click", "down", "up", "move", "send", "show" };
		// Checking the command before the lookup keeps unknown commands from being reported as
		// missing objects.
		if (!commands.Contains(words[0]))
		{
			Console.WriteLine("unknown command " + words[0] + "; " + Help);
			return;
		}
		// The first object with that name in scene order is used, inactive ones included; any
		// later duplicates are out of reach.
		var named = Engine.Objects.FirstOrDefault(o => o.name == words[1]);
		if (named == null)
		{
			Console.WriteLine("no object named " + words[1]);
			return;
		}
		switch (words[0])
		{
			case "move":
				named.transform.position = new Vector3(Number(words[2]), Number(words[3]), 0);
				break;
			case "send":
				// The optional value is passed as a float; without it the message gets a null
				// argument.
				named.SendMessage(words[2], words.Length > 3 ? (object)Number(words[3]) : null);
				break;
			case "show":
				Show(named);
				break;
			default:
				Input(named, words[0]);
				break;
		}
	}

	/// <summary>
	/// Input on a df control: a press, a release, or a whole click (press, release, click).
	/// </summary>
	private static void Input(GameObject named, string kind)
	{
		// "click" raises MouseDown, MouseUp and Click in that order, "down" only the first and
		// "up" only the second; each one is dropped if the control or a parent control is hidden
		// or disabled.
		var control = named.GetComponent<dfControl>();
		if (control == null)
		{
			Console.WriteLine(named.name + " has no df control");
			return;
		}
		var args = new dfMouseEventArgs(control);
		if (kind != "up")
		{
			control.OnMouseDown(args);
		}
		if (kind != "down")
		{
			control.OnMouseUp(args);
		}
		if (kind == "click")
		{
			control.OnClick(args);
		}
	}

	private static void Show(GameObject named)
	{
		Console.WriteLine(named.name + (named.activeSelf ? " active" : " inactive"));
		const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
		foreach (var component in named.GetComponents<Component>())
		{
			Console.WriteLine("  " + component.GetType().Name);
			foreach (var member in component.GetType().GetMembers(flags))
			{
				// The members every component has (name, tag, gameObject, transform...) are left out.
				if (typeof(Component).GetMember(member.Name).Length > 0)
				{
					continue;
				}
				if (member is FieldInfo field)
				{
					Console.WriteLine("    " + field.Name + " = " + Format(field.GetValue(component)));
				}
				else if (member is PropertyInfo property && property.GetIndexParameters().Length == 0)
				{
					Console.WriteLine("    " + property.Name + " = " + Format(property.GetValue(component)));
				}
			}
		}
	}

	private static string Format(object value)
	{
		// A string is also a sequence of chars, so it is left out here; lists format item by item,
		// recursively, so an int array of 2, 3 and 4 prints as "[2, 3, 4]".
		if (value is IEnumerable list && !(value is string))
		{
			return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
		}
		return value is IFormattable number ? number.ToString(null, CultureInfo.InvariantCulture) : value?.ToString() ?? "null";
	}

	private static float Number(string word)
	{
		// The invariant culture makes "0.5" parse the same in every locale; "0,5" fails, and Main
		// prints the error.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}
