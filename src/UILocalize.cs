/*
 * Fills the attached widget from the localization table: a label gets the text, or the placeholder
 * if it belongs to an input, and a sprite gets the sprite name. It records the language it last
 * applied so that it only refreshes when the language changes.
 */
using UnityEngine;

[RequireComponent(typeof(UIWidget))]
[AddComponentMenu("NGUI/UI/Localize")]
public class UILocalize : MonoBehaviour
{
	public string key;

	string mLanguage;
	bool mStarted = false;
	
	void OnLocalize (Localization loc)
	{
		if (mLanguage != loc.currentLanguage) Localize();
	}
	/// <summary>
	/// Waits until Start has run, so the first Localize call on enable comes from Start.
	/// </summary>
	void OnEnable () { if (mStarted && Localization.instance != null) Localize(); }
	void Start ()
	{
		mStarted = true;
        if (Localization.instance != null)
        {
			Localize();
		}
	}

	public void Localize ()
	{
		Localization loc = Localization.instance;
		UIWidget w = GetComponent<UIWidget>();
		UILabel lbl = w as UILabel;
		UISprite sp  = w as UISprite;

        // On the first pass with no key set, the label's own text is taken as the key.
        if (string.IsNullOrEmpty(mLanguage) && string.IsNullOrEmpty(key) && lbl != null)
        {
			key = lbl.text;
		}
		string value = string.IsNullOrEmpty(key) ? string.Empty : loc.Get(key);

		if (lbl != null)
		{
			UIInput input = NGUITools.FindInParents<UIInput>(lbl.gameObject);

            // The label is an input's own label, so the localized value becomes the input's
            // default text rather than its content.
            if (input != null && input.label == lbl)
            {
                input.defaultText = value;
            }
            else
            {
                lbl.text = value;
            }
        }
        else if (sp != null)
        {
			sp.spriteName = value;
			sp.MakePixelPerfect();
		}
		mLanguage = loc.currentLanguage;
	}
}
