// Plays Unity's part: builds a scene from the scripts' components, sends them the engine's
// messages and calls the utilities, printing what each gives.
using System;
using UnityEngine;

class Program
{
	static void Main()
	{
		Screen.height = 720;
		GameObject cameraObject = new GameObject("UI Camera");
		Camera camera = cameraObject.AddComponent<Camera>();
		cameraObject.AddComponent<UIOrthoCamera>();
		cameraObject.SendMessage("Start");
		cameraObject.SendMessage("Update");
		Console.WriteLine("camera: orthographic " + camera.orthographic + ", size " + camera.orthographicSize);

		Localization localization = new GameObject("Localization").AddComponent<Localization>();
		localization.languages = new[] { Resources.Load<TextAsset>("English"), Resources.Load<TextAsset>("German") };
		localization.currentLanguage = "English";
		GameObject labelObject = new GameObject("Label");
		UILabel label = labelObject.AddComponent<UILabel>();
		labelObject.AddComponent<UILocalize>().key = "Greeting";
		labelObject.SendMessage("Start");
		Console.WriteLine("label: " + label.text);
		localization.currentLanguage = "German";
		Console.WriteLine("label: " + label.text);

		Xml2Table.XmlTable<int> prices = Xml2Table.GetTable<int>(Xml2Table.LoadXmlFromResources("Prices"), "Prices");
		Console.WriteLine("Prices[Sword, Gold]: " + prices.GetValue("Sword", "Gold"));

		UILabelSettings preset = new UILabelSettings { sdfFont = new TMPro.TextMeshProFont { atlas = new Texture2D() } };
		Material material = null;
		UILabelMaterialPool.instance.GetMaterial(ref material, 0.1f, preset);
		Vector4 filter = material.GetVector(Snid.inst.SdfFilter);
		Console.WriteLine("SdfFilter: (" + filter.x + ", " + filter.y + ", " + filter.z + ", " + filter.w + ")");

		AndroidJavaObject.installedPackages.Add("com.example.maps");
		Console.WriteLine("com.example.maps installed: " + UtilitiesOs.IsAppInstalled("com.example.maps"));
		Console.WriteLine("com.example.chat installed: " + UtilitiesOs.IsAppInstalled("com.example.chat"));
	}
}
