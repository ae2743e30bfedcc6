/*
 * On enable, starts the module, language and client data managers, registers XMLDataHolder for
 * TEXT data, loads language data, then routes dialog text from the sibling CinemaDialogManager
 * into the Dialog UILabel. Each frame drives SDevidedUpdater with the frame time and waits for the
 * story audio object.
 */
using CinemaDirector;
using UnityEngine;

public class CinemaAudioEditorManager : MonoBehaviour
{

	void OnEnable()
	{
		SteinModuleManager.GetInstance().Startup();

		GameLangManager.GetInstance().Startup();
		SteinClientDataManager.RegistHolder(ClientDataType.TEXT, typeof(XMLDataHolder));

		SteinClientDataManager.GetInstance().InitLang();

		// Needs a CinemaDialogManager on this same GameObject.
		GetComponent<CinemaDialogManager>().setContentInVoke += SetContent;
	}

	private bool bInit = false;
	void Update()
	{
		SDevidedUpdater.GetInstance().DivideUpdate(Time.deltaTime);

		// Polls each frame until CutSceneRoot/StoryAudio has an audio manager; bInit then stops
		// the lookups, so Init runs once.
		if (!bInit)
		{
			if (GameObject.Find("CutSceneRoot/StoryAudio") != null)
			{
				var go = GameObject.Find("CutSceneRoot/StoryAudio");

				if (go != null && go.GetComponent<UIFuncAudioManager>() != null)
				{
					var StoryAudio = go.GetComponent<UIFuncAudioManager>();

					if (StoryAudio != null)
					{
						bInit = true;
						StoryAudio.PlayAudioFlag = true;
						StoryAudio.Init();
					}
				}
			}
		}
	}

	/// <summary>
	/// Receives already-resolved text; does nothing if the Dialog object or its UILabel is missing.
	/// </summary>
	void SetContent(string pStr)
	{
		var go = GameObject.Find("CutSceneRoot/UI Root/Dialog");

		if (go != null && go.GetComponent<UILabel>() != null)
		{
			go.GetComponent<UILabel>().text = pStr;
		}
	}
}
