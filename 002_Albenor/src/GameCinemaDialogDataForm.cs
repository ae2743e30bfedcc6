/*
 * Hands out one shared GameCinemaDialogDataForm, created on the first GetInstance call.
 */
using UnityEngine;

public class GameCinemaDialogDataForm : GameLangDataForm {
	static GameCinemaDialogDataForm _instance;
	/// <summary>
	/// Private by default, so new instances come only through GetInstance.
	/// </summary>
	GameCinemaDialogDataForm () {
	}

	public static GameCinemaDialogDataForm GetInstance () {
		if (_instance == null) {
			_instance = new GameCinemaDialogDataForm ();
		}
		return _instance;

	}

}
