/*
 * Brings up the basic client systems as a chained startup. Entering starts input, modules and
 * scenes, registers scene.xml and begins data init; when init completes, the basic resource load
 * starts. Each handler unsubscribes itself first, so it runs once per subscription.
 */
using Albenor.Commons;
using UnityEngine;

public class SGameStateReplay : AClientMainStateBase
{
    private static SGameStateReplay _instance = null;

    public SGameStateReplay() { }

    public static SGameStateReplay GetInstance()
    {
        if (_instance == null)
        {
            _instance = new SGameStateReplay();
        }

        return _instance;
    }

    public override void OnEnter(object param)
    {
		StartBasicGameSystem();
    }

    public override void OnExit(object param)
    {
    }

    public override void Update(float deltaTime)
    {
    }

	private void StartBasicGameSystem()
	{
		SteinInputManager.GetInstance().Startup();
		SteinModuleManager.GetInstance().Startup(null);
		SteinSceneManager.GetInstance().Startup();

		// start client data initialize process
		SteinClientDataManager.RegistHolder(ClientDataType.XML_DATA, typeof(XMLDataHolder));
		// Registers scene.xml under ID 1 with the scene data form; this has to happen before Init
		// so the file is part of the load.
		SteinClientDataManager.GetInstance().RegistClientData(1, "scene.xml", ClientSceneDataForm.GetInstance());
		SteinClientDataManager.GetInstance().OnClientDataInitComplete += this.HandleOnClientDataInitComplete;
		SteinClientDataManager.GetInstance().Init();
	}

	private void HandleOnClientDataInitComplete()
	{
		SteinClientDataManager.GetInstance().OnClientDataInitComplete -= this.HandleOnClientDataInitComplete;

		// start loading basic resource
		SteinBasicResLoader.GetInstance().OnBasicResReady += this.HandleOnBasicResReady;
		SteinBasicResLoader.GetInstance().BeginLoad();
	}

	/// <summary>
	/// Only detaches itself; nothing else follows resource readiness in this state.
	/// </summary>
	private void HandleOnBasicResReady()
	{
		SteinBasicResLoader.GetInstance().OnBasicResReady -= this.HandleOnBasicResReady;
	}
}
