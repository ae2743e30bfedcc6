using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the client data files into their data forms. Forms are registered by kind and file name;
/// InitLang loads the language text (ClientDataType.TEXT) and raises langDataReadyEvt, Init loads
/// the rest and raises OnFirstPassDataReady and then OnClientDataInitComplete.
/// </summary>
public class SteinClientDataManager
{
    private class ClientDataEntry
    {
        public int type;
        public string fileName;
        public ASteinDataForm form;
        public bool loaded;
    }

    private static SteinClientDataManager _instance;
    private static Dictionary<int, Type> sHolderTypes = new Dictionary<int, Type>();

    private List<ClientDataEntry> mEntries = new List<ClientDataEntry>();

    public event Action OnFirstPassDataReady;
    public event Action OnClientDataInitComplete;
    public event Action langDataReadyEvt;

    private SteinClientDataManager()
    {
    }

    public static SteinClientDataManager GetInstance()
    {
        if (_instance == null)
            _instance = new SteinClientDataManager();
        return _instance;
    }

    /// <summary>
    /// The holder class that reads files of this kind; a later call for the same kind replaces it.
    /// </summary>
    public static void RegistHolder(ClientDataType type, Type holderType)
    {
        sHolderTypes[(int)type] = holderType;
    }

    /// <summary>
    /// A form registered again under the same file is loaded once.
    /// </summary>
    public void RegistClientData(int type, string fileName, ASteinDataForm form)
    {
        if (mEntries.Exists(e => e.fileName == fileName && e.form == form))
            return;
        mEntries.Add(new ClientDataEntry { type = type, fileName = fileName, form = form });
    }

    public void InitLang()
    {
        LoadEntries(true);
        if (langDataReadyEvt != null)
            langDataReadyEvt();
    }

    public void Init()
    {
        LoadEntries(false);
        if (OnFirstPassDataReady != null)
            OnFirstPassDataReady();
        if (OnClientDataInitComplete != null)
            OnClientDataInitComplete();
    }

    private void LoadEntries(bool lang)
    {
        foreach (ClientDataEntry entry in mEntries.ToArray())
        {
            if (entry.loaded || (entry.type == (int)ClientDataType.TEXT) != lang)
                continue;
            entry.loaded = true;
            Type holderType;
            if (!sHolderTypes.TryGetValue(entry.type, out holderType))
            {
                Debug.LogErrorFormat("No holder for client data {0} of type {1}", entry.fileName, entry.type);
                continue;
            }
            XMLDataHolder holder = (XMLDataHolder)Activator.CreateInstance(holderType);
            if (!holder.Load(entry.fileName))
            {
                Debug.LogErrorFormat("Client data {0} not found at {1}", entry.fileName, XMLDataHolder.GetPath(entry.fileName));
            }
            entry.form.Init(holder);
        }
    }
}
