// Small working replacement for the NGUI classes that UILocalize uses: widgets keep their text
// or sprite name, nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
}

public class UILabel : UIWidget
{
	public string text;
}

public class UISprite : UIWidget
{
	public string spriteName;

	/// <summary>
	/// Snaps the scale to whole pixels.
	/// </summary>
	public void MakePixelPerfect()
	{
		Vector3 s = transform.localScale;
		transform.localScale = new Vector3(MathF.Round(s.x), MathF.Round(s.y), s.z);
	}
}

public class UIInput : MonoBehaviour
{
	public UILabel label;
	string mDefaultText = "";

	/// <summary>
	/// The placeholder; the label shows a new one while it still shows the old one or nothing.
	/// </summary>
	public string defaultText
	{
		get { return mDefaultText; }
		set
		{
			if (string.IsNullOrEmpty(label.text) || label.text == mDefaultText) label.text = value;
			mDefaultText = value;
		}
	}
}

public static class NGUITools
{
	/// <summary>
	/// The T on the object or on its nearest parent that has one, else null.
	/// </summary>
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T c = t.gameObject.GetComponent<T>();
			if (c != null) return c;
		}
		return null;
	}
}

/// <summary>
/// Languages are TextAssets named after their language, one "key = value" a line.
/// </summary>
public class Localization : MonoBehaviour
{
	public static Localization instance { get; private set; }
	public TextAsset[] languages;

	string mLanguage;
	Dictionary<string, string> mDictionary = new Dictionary<string, string>();

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Setting it loads that language and sends OnLocalize to every live GameObject.
	/// </summary>
	public string currentLanguage
	{
		get { return mLanguage; }
		set
		{
			TextAsset asset = languages.First(a => a.name == value);
			mDictionary = new Dictionary<string, string>();
			foreach (string line in asset.text.Split('\n'))
			{
				int eq = line.IndexOf('=');
				if (eq > 0) mDictionary[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
			}
			mLanguage = value;
			foreach (GameObject go in FindObjectsOfType<GameObject>())
			{
				go.SendMessage("OnLocalize", this);
			}
		}
	}

	public string Get(string key)
	{
		string value;
		return mDictionary.TryGetValue(key, out value) ? value : key;
	}
}
