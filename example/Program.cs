// Does the engine's part for the game's scripts: builds the screens out of GameObjects, calls
// OnEnable and Start as the engine does, and turns typed commands into button presses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program {
	static readonly string[] items = { "bomb", "color", "freez", "white", "black", "bomb2", "bomb_radius" };
	static List<GameObject> scene;
	public static ShopSystem shop;
	public static ShowFail fail;

	public static void Main(string[] args) {
		Build(args);
		Print();
		for (string line; (line = Console.ReadLine()) != null; Print()) {
			line = line.Trim();
			if (items.Contains(line)) shop.BuyItem(line);
			else if (line == "open") shop.gameObject.SendMessage("Start");
			else if (line == "fail" || line == "fail best") {
				GameLogic.BestScore = line == "fail best";
				fail.Show();
			}
		}
	}

	/// <summary>
	/// Loads the player's saved prefs, KEY=VALUE (a value with a dot is a float), and builds the
	/// screens anew, as a scene load does.
	/// </summary>
	public static void Build(params string[] prefs) {
		scene?.ForEach(Object.Destroy);
		scene = new List<GameObject>();
		PlayerPrefs.DeleteAll();
		foreach (var pref in prefs.Select(p => p.Split('='))) {
			if (pref[1].Contains('.')) PlayerPrefs.SetFloat(pref[0], float.Parse(pref[1], CultureInfo.InvariantCulture));
			else PlayerPrefs.SetInt(pref[0], int.Parse(pref[1]));
		}
		Add("language").AddComponent<MyLoadXML>().Files = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Languages.xml")));
		var shopObject = Add("shop");
		shop = shopObject.AddComponent<ShopSystem>();
		shop.haveMonets = Label("haveMonets");
		shop.cost = items.Select(item => Label(item + "Price")).ToArray();
		foreach (var item in items.Take(6)) Label(item).AddComponent<LoadPrafs>().key = item;
		shopObject.AddComponent<AudioSource>();
		shop.AudioUI = shopObject.AddComponent<AudioSourceController>();
		shop.AudioUI.clips = Enumerable.Range(0, 5).Select(i => new AudioClip { name = "clip" + i }).ToList();
		Label("messageTitle");
		Label("messageText");
		fail = Add("fail").AddComponent<ShowFail>();
		Label("failScore");
		foreach (var message in new[] { "OnEnable", "Start" })
			scene.ForEach(go => go.SendMessage(message));
	}

	static GameObject Add(string name) {
		var go = new GameObject(name);
		scene.Add(go);
		return go;
	}

	static GameObject Label(string name) {
		var go = Add(name);
		go.AddComponent<Text>();
		return go;
	}

	static void Print() {
		foreach (var go in scene.Where(go => go.GetComponent<Text>() != null))
			Console.WriteLine(go.name + ": " + go.GetComponent<Text>().text);
	}
}
