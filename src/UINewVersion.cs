/*
 * Displays a version message popup whose button either opens a web page or closes the popup,
 * depending on the bError flag passed to SetDisplay.
 */
using UnityEngine;

public class UINewVersion : MonoBehaviour
{
	public UILabel mContent;

	/// <summary>
	/// Defaults to true, so before SetDisplay runs the button just closes the popup.
	/// </summary>
	private bool mError = true;

	private void OnDestroy()
	{
		this.mContent = null;
	}

	public void SetDisplay(string content, bool bError)
	{
		this.mError = bError;
		base.gameObject.SetActive(true);
		this.mContent.text = content;
	}

	public void OnNewVersionEvent()
	{
		if (!this.mError)
		{
			Application.OpenURL("http://game-site.example/");
		}
		else
		{
			UINewVersionSgl.PopHidden();
		}
	}
}
