/*
 * Gives scene tests a base that clears saved preferences, loads a scene through Engine and
 * advances it briefly before each test. Its helpers find objects by name, read or move them,
 * advance time and press UI controls. Recorder logs the messages that reach its object so tests
 * can check them. Test parallelization is off because these helpers share static Engine state.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a scene of the example, with no saved settings, and drives it as a player would.</summary>
public abstract class SceneTest
{
	protected SceneTest(string scene = "Level1")
	{
		// Clearing every saved preference first keeps one test's saved settings out of the next.
		PlayerPrefs.DeleteAll();
		Engine.SceneLoader = Scenes.Load;
		Application.LoadLevel(scene);
		Engine.Run(0.02f);
	}

	/// <summary>
	/// If several objects share a name, the last one listed wins; Last throws when none matches.
	/// </summary>
	protected static GameObject Find(string name) => Engine.Objects.Last(o => o.name == name);
	protected static T Get<T>(string name) => Find(name).GetComponent<T>();
	protected static controllerScript Player => Get<controllerScript>("Player");
	protected static Rigidbody2D Body => Get<Rigidbody2D>("Player");
	protected static Vector3 At(string name) => Find(name).transform.position;
	protected static void Run(float seconds) => Engine.Run(seconds);
	protected static void Move(string name, float x, float y) => Find(name).transform.position = new Vector3(x, y, 0);
	protected static void Down(string name) => Get<dfControl>(name).OnMouseDown(new dfMouseEventArgs(null));
	protected static void Up(string name) => Get<dfControl>(name).OnMouseUp(new dfMouseEventArgs(null));

	protected static void Click(string name)
	{
		Down(name);
		Up(name);
		// Down, then up, then click, in the order a real press delivers them.
		Get<dfControl>(name).OnClick(new dfMouseEventArgs(null));
	}
}

/// <summary>Records the messages and calls that reach its object.</summary>
public class Recorder : MonoBehaviour
{
	public readonly List<string> heard = new List<string>();

	void Fire() => heard.Add("Fire");
	void Fire2() => heard.Add("Fire2");
	void Attack() => heard.Add("Attack");
	public void Ping(dfControl control) => heard.Add("Ping " + control.gameObject.name);
}
