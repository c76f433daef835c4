using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ComponentTests
{
	static TextAsset Language(string name, string text)
	{
		return new TextAsset(text) { name = name };
	}

	static T Localized<T>(string key) where T : UIWidget
	{
		GameObject go = new GameObject(typeof(T).Name);
		T widget = go.AddComponent<T>();
		go.AddComponent<UILocalize>().key = key;
		return widget;
	}

	[Fact]
	public void LocalizedWidgetsFollowTheCurrentLanguage()
	{
		Localization loc = new GameObject("Localization").AddComponent<Localization>();
		loc.languages = new[] { Language("English", "Title = Hi\nHello = Hello there\nFlag = flag_en"), Language("German", "Title = Hallo") };
		loc.currentLanguage = "English";
		UILabel label = Localized<UILabel>("Title");
		label.gameObject.SendMessage("Start");
		Assert.Equal("Hi", label.text);

		// No key: the label's own text is the key.
		UILabel ownText = Localized<UILabel>(null);
		ownText.text = "Hello";
		ownText.gameObject.SendMessage("Start");
		Assert.Equal("Hello there", ownText.text);

		UISprite sprite = Localized<UISprite>("Flag");
		sprite.gameObject.SendMessage("Start");
		Assert.Equal("flag_en", sprite.spriteName);

		// An input's own label takes the value as the placeholder, keeping the typed text.
		UIInput input = new GameObject("Input").AddComponent<UIInput>();
		input.label = Localized<UILabel>("Title");
		input.label.transform.parent = input.transform;
		input.label.text = "typed";
		input.label.gameObject.SendMessage("Start");
		Assert.Equal("Hi", input.defaultText);
		Assert.Equal("typed", input.label.text);

		loc.currentLanguage = "German";
		Assert.Equal("Hallo", label.text);
	}

	[Fact]
	public void OrthoCameraMatchesTheViewportHeight()
	{
		Screen.height = 720;
		GameObject root = new GameObject("Root");
		root.transform.localScale = new Vector3(2f, 2f, 2f);
		GameObject cameraObject = new GameObject("Camera");
		cameraObject.transform.parent = root.transform;
		Camera camera = cameraObject.AddComponent<Camera>();
		camera.rect = new Rect(0f, 0.5f, 1f, 0.5f);
		cameraObject.AddComponent<UIOrthoCamera>();
		cameraObject.SendMessage("Start");
		Assert.True(camera.orthographic);
		cameraObject.SendMessage("Update");
		Assert.Equal(360f, camera.orthographicSize);
	}

	class Manager : SingletonMonoBehaviour<Manager>
	{
	}

	[Fact]
	public void SingletonTracksTheEnabledCopy()
	{
		TextWriter stderr = Console.Error;
		StringWriter errors = new StringWriter();
		Console.SetError(errors);
		try
		{
			Manager first = new GameObject("First").AddComponent<Manager>();
			Assert.Same(first, Manager.instance);
			Assert.Equal("", errors.ToString());
			Manager second = new GameObject("Second").AddComponent<Manager>();
			Assert.Same(second, Manager.instance);
			Assert.Contains("Only 1 instance", errors.ToString());
			second.enabled = false;
			Assert.Null(Manager.instance);
		}
		finally
		{
			Console.SetError(stderr);
		}
	}

	[Fact]
	public void AppIsInstalledOnlyWhenTheDeviceListsIt()
	{
		AndroidJavaObject.installedPackages.Add("com.example.maps");
		Assert.True(UtilitiesOs.IsAppInstalled("com.example.maps"));
		Assert.False(UtilitiesOs.IsAppInstalled("com.example.chat"));
	}
}
