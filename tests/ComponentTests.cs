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

	[Fact]
	public void LocalizedWidgetsFollowTheCurrentLanguage()
	{
		Localization loc = new GameObject("Localization").AddComponent<Localization>();
		loc.languages = new[] { Language("English", "Title = Hi\nHello = Hello there\nFlag = flag_en"), Language("German", "Title = Hallo") };
		loc.currentLanguage = "English";
		GameObject labelObject = new GameObject("Label");
		UILabel label = labelObject.AddComponent<UILabel>();
		labelObject.AddComponent<UILocalize>().key = "Title";
		labelObject.SendMessage("Start");
		Assert.Equal("Hi", label.text);

		// No key: the label's own text is the key.
		GameObject ownTextObject = new GameObject("Own text");
		UILabel ownText = ownTextObject.AddComponent<UILabel>();
		ownText.text = "Hello";
		ownTextObject.AddComponent<UILocalize>();
		ownTextObject.SendMessage("Start");
		Assert.Equal("Hello there", ownText.text);

		GameObject spriteObject = new GameObject("Sprite");
		UISprite sprite = spriteObject.AddComponent<UISprite>();
		spriteObject.AddComponent<UILocalize>().key = "Flag";
		spriteObject.SendMessage("Start");
		Assert.Equal("flag_en", sprite.spriteName);

		// An input's own label takes the value as the placeholder, keeping the typed text.
		GameObject inputObject = new GameObject("Input");
		UIInput input = inputObject.AddComponent<UIInput>();
		GameObject inputLabelObject = new GameObject("Input label");
		inputLabelObject.transform.parent = inputObject.transform;
		input.label = inputLabelObject.AddComponent<UILabel>();
		input.label.text = "typed";
		inputLabelObject.AddComponent<UILocalize>().key = "Title";
		inputLabelObject.SendMessage("Start");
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
