using UnityEngine;

/// <summary>
/// Language selection screen.
/// </summary>

[RequireComponent(typeof(UIPopupList))]
[AddComponentMenu("NGUI/Interaction/Language Selection")]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;

	void Awake ()
	{
		mList = GetComponent<UIPopupList>();
		Refresh();
	}

	void Start ()
	{
		// The handler is added in Start, after Refresh set the value in Awake, so that first
		// assignment does not write back to Localization.language.
		EventDelegate.Add(mList.onChange, delegate()
		                  {
			Localization.language = UIPopupList.current.value;
		});
	}

	/// <summary>
	/// Refresh the list of languages in case it was changed externally.
	/// </summary>

	public void Refresh ()
	{
		if (mList != null && Localization.knownLanguages != null)
		{
			// The list is rebuilt from scratch, so languages that are no longer known drop out.
			mList.items.Clear();
			for (int i = 0, imax = Localization.knownLanguages.Length; i < imax; ++i)
				mList.items.Add(Localization.knownLanguages[i]);
			mList.value = Localization.language;
		}
	}
}
