using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// The maps of scene.xml, for runs that change scene by id instead of by the server's map item
/// (SteinSceneManager.ChangeScene(string)). Each record fills the ClientSceneData fields whose
/// column has their name: text as it is, numbers and scene types as ints, flags as 0 or 1.
/// </summary>
public class ClientSceneDataForm : ASteinDataForm
{
    private static ClientSceneDataForm mInstance;

    private Dictionary<string, ClientSceneData> mScenes = new Dictionary<string, ClientSceneData>();

    public static ClientSceneDataForm GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new ClientSceneDataForm();
        }
        return mInstance;
    }

    protected override IClientData InternalProcessData()
    {
        ClientSceneData data = new ClientSceneData();
        foreach (FieldInfo field in typeof(ClientSceneData).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(string))
            {
                field.SetValue(data, ReadUTF8(field.Name));
            }
            else if (field.FieldType == typeof(int))
            {
                field.SetValue(data, ReadInt(field.Name));
            }
            else if (field.FieldType == typeof(bool))
            {
                field.SetValue(data, ReadInt(field.Name) != 0);
            }
            else if (field.FieldType.IsEnum)
            {
                field.SetValue(data, Enum.ToObject(field.FieldType, ReadInt(field.Name)));
            }
        }
        return data;
    }

    protected override void InitAllData()
    {
        mScenes.Clear();
        foreach (IClientData row in LoadAll())
        {
            ClientSceneData data = row as ClientSceneData;
            if (data != null && !string.IsNullOrEmpty(data.sceneId))
            {
                mScenes[data.sceneId] = data;
            }
        }
        UnloadSourceData();
    }

    /// <summary>The map with this id, or null when scene.xml has none.</summary>
    public ClientSceneData GetSceneData(string sceneId)
    {
        ClientSceneData data;
        return sceneId != null && mScenes.TryGetValue(sceneId, out data) ? data : null;
    }
}
