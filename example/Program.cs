// Does the engine's part: builds a screen's objects in code and feeds them touches, one frame a line.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	// A button: an object with a SpriteRenderer, a Collider2D and its script.
	static T Button<T>(string name, float x, float y) where T : MonoBehaviour, new()
	{
		var button = new GameObject(name);
		button.transform.position = new Vector3(x, y, 0);
		button.AddComponent<SpriteRenderer>();
		button.AddComponent<Collider2D>();
		return button.AddComponent<T>();
	}

	public static void Scene(int level)
	{
		GameObject.all.Clear();
		new GameObject("GoogleAnalytics").AddComponent<GoogleAnalytics>();
		if (level == 0)
		{
			Button<playGame>("play", 0, 0);
			Button<rate>("rate", 0, -2);
			var volume = Button<volumeScript>("volume", 2, 4);
			volume.volumeEnabled = new Sprite { name = "volumeEnabled" };
			volume.mute = new Sprite { name = "mute" };
			new GameObject("highScore").AddComponent<mainMenuHighScore>();
		}
		else
		{
			new GameObject("analytics").AddComponent<Analytics>();
			var spawner = new GameObject("spawner").AddComponent<spawnScript>();
			spawner.transform.position = new Vector3(0, 4, 0);
			spawner.obj = new[] { new GameObject("car"), new GameObject("truck") };
			Button<regScript>("reg", 0, 0);
			Button<mainSceneSelect>("menu", 0, -2);
		}
	}

	// One frame of 0.1 s; the line holds touches as "x y Phase" triples in screen pixels.
	public static void Step(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		Input.touches = Enumerable.Range(0, words.Length / 3).Select(i => new Touch
		{
			position = new Vector2(float.Parse(words[3 * i]), float.Parse(words[3 * i + 1])),
			phase = Enum.Parse<TouchPhase>(words[3 * i + 2])
		}).ToArray();
		MonoBehaviour.Frame(0.1f);
	}

	public static void Main(string[] args)
	{
		Scene(args.Length > 0 ? int.Parse(args[0]) : 0);
		for (string line; (line = Console.ReadLine()) != null;) Step(line);
	}
}
