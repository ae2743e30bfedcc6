/*
 * Singleton registry of live characters, keyed first by character type and then by character id.
 * Startup registers for the divided per-frame update and for scene-load events, and Terminate
 * undoes both. Add and Remove keep the dictionary, scene membership and the add, remove and update
 * events in step, and Remove also releases the character and destroys it through
 * SteinCharacterFactory. FrameUpdate updates every character and removes those that died or threw,
 * after iteration has finished. A separate id list tracks which monsters have been initialised
 * after certain scene loads.
 */
using UnityEngine;
using System.Collections.Generic;

public delegate void CharacterChangeDele(ASteinCharacterBase character);

public class SteinCharacterManager : IHFUpdateListener
{
    private static SteinCharacterManager _instance;

    /// <summary>
    /// Inner dictionaries are created on the first Add of a type and dropped by
    /// RemoveCharacterFromTypeDic when they become empty.
    /// </summary>
    public Dictionary<int, Dictionary<string, ASteinCharacterBase>> mTypeToCharacterDic = new Dictionary<int, Dictionary<string, ASteinCharacterBase>>(new Albenor.IntEqualityComparer());
    /// <summary>
    /// Reused each frame to collect characters for removal, because Remove changes the dictionary
    /// and cannot be called while FrameUpdate is enumerating it.
    /// </summary>
    private List<ASteinCharacterBase> deathList = new List<ASteinCharacterBase>();
    /// <summary>
    /// Shared result list returned by FindCharacterListByType and cleared on each call, so callers
    /// that need the contents later must copy them.
    /// </summary>
    private List<ASteinCharacterBase> AsteinCharacterTypeList = new List<ASteinCharacterBase>();
    /// <summary>
    /// Shared result list returned by FindAllCharacter, which has the same clear-on-next-call
    /// behaviour.
    /// </summary>
    private List<ASteinCharacterBase> tmpAllnCharacterTypeList = new List<ASteinCharacterBase>();

    /// <summary>
    /// Set to true when a CopyLogic or StartGameInst load completes; this class never sets it back
    /// to false.
    /// </summary>
    private bool monsterInitFlag = false;
    private List<string> monsterInitList = new List<string>();

    private SteinCharacterManager()
    {
    }

    public static SteinCharacterManager GetInstance()
    {
        // Created lazily on the first call, and every later call returns the same instance.
        if (_instance == null)
        {
            _instance = new SteinCharacterManager();
        }
        return _instance;
    }
    public event CharacterChangeDele OnCharacterAdd;
    public event CharacterChangeDele OnCharacterRemove;
    public event CharacterChangeDele OnCharacterUpdate;

    public void Startup()
    {
        SDevidedUpdater.AddUpdateListener(this);
        SteinSceneManager.GetInstance().OnSceneLoadEvent += new SceneLoadEventDele(SteinCharacterManager_OnSceneLoadEvent);
    }

    private void SteinCharacterManager_OnSceneLoadEvent(SceneLoadEventType eventType, float progress)
    {
        if (eventType == SceneLoadEventType.LoadComplete)
        {
            // Each qualifying load restarts the initialised-monster list empty.
            if (SteinSceneManager.GetInstance().sceneType == SceneType.CopyLogic || SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst)
            {
                monsterInitFlag = true;
                monsterInitList.Clear();
            }
        }
    }

    public void Terminate()
    {
        SDevidedUpdater.RemoveUpdateListener(this);
        // Removing with a new delegate instance works because delegates compare equal when they
        // have the same target and method.
        SteinSceneManager.GetInstance().OnSceneLoadEvent -= new SceneLoadEventDele(SteinCharacterManager_OnSceneLoadEvent);
    }

    public void Add(ASteinCharacterBase newCharacter)
    {
        // For a duplicate type and id, the stored entry is replaced, but EnterScene is not called
        // and OnCharacterAdd is not raised.
        if (FindCharacter(newCharacter.CharacterType, newCharacter.CharacterId) != null)
        {
            Debug.LogWarning("Try to add a sprite that already added [" + newCharacter.CharacterId + "]");
            mTypeToCharacterDic[newCharacter.CharacterType][newCharacter.CharacterId] = newCharacter;
        }
        else
        {
            AddCharacterToTypeDic(newCharacter);
            // The character is registered before it enters the scene and before OnCharacterAdd
            // fires, so handlers can already find it.
            newCharacter.EnterScene(SteinSceneManager.GetInstance().CharacterNode);
            InvokeCharacterAdd(newCharacter);
        }
    }

    public void InvokeCharacterAdd(ASteinCharacterBase newCharacter)
    {
        if (OnCharacterAdd != null)
        {
            OnCharacterAdd(newCharacter);
        }
    }

    public void Remove(ASteinCharacterBase toRemove)
    {
        try
        {
            // OnCharacterRemove fires while the character is still registered. Then it is
            // unregistered, leaves the scene, is released and is destroyed by the factory. An
            // exception at any step is logged and the remaining steps are skipped.
            if (HaveCharacter(toRemove.CharacterType, toRemove.CharacterId))
            {
                InvokeCharacterRemove(toRemove);
                RemoveCharacterFromTypeDic(toRemove);
                toRemove.LeaveScene();
                toRemove.Release();
                SteinCharacterFactory.DestroyCharacter(toRemove);
                toRemove = null;
            }
            else
            {
                Debug.LogWarning("Trying to remove unmanaged sprite [" + toRemove.CharacterId + "]");
            }
        }
        catch (System.Exception ex)
        {
            Debug.LogError(ex.ToString());
        }
    }

    public void InvokeCharacterRemove(ASteinCharacterBase toRemove)
    {
        if (OnCharacterRemove != null)
        {
            OnCharacterRemove(toRemove);
        }
    }

    public void Remove(int type, string characterId)
    {
        // Unknown type and id pairs are ignored quietly here, unlike Remove(character), which logs
        // a warning.
        ASteinCharacterBase sprite = FindCharacter(type, characterId);
        if (sprite == null)
        {
            return;
        }

        Remove(sprite);
    }

    public void RemoveAll()
    {
        // Works on a snapshot because each Remove changes the dictionary that is being enumerated.
        List<ASteinCharacterBase> tmepList = new List<ASteinCharacterBase>();
        foreach (Dictionary<string, ASteinCharacterBase> typeToSprite in mTypeToCharacterDic.Values)
        {
            tmepList.AddRange(typeToSprite.Values);
        }
        foreach (ASteinCharacterBase sprite in tmepList)
        {
            Remove(sprite);
        }
        // Clears anything still left, for example entries whose Remove call threw before they were
        // unregistered.
        mTypeToCharacterDic.Clear();
    }

    public void ChangeLineRemoveAll(string heroid)
    {
        List<ASteinCharacterBase> tmepList = new List<ASteinCharacterBase>();
        foreach (Dictionary<string, ASteinCharacterBase> typeToSprite in mTypeToCharacterDic.Values)
        {
            tmepList.AddRange(typeToSprite.Values);
        }

        foreach (ASteinCharacterBase sprite in tmepList)
        {
            // Keeps characters whose model reports CharacterType -1; all others, including
            // characters with no model, are removed.
            if (sprite.CharacterModel != null && sprite.CharacterModel.CharacterType == -1)
            {
                continue;
            }
            Remove(sprite);
        }
    }

    public void FrameUpdate(float deltaTime)
    {
        deathList.Clear();
        var intSpritesItor = mTypeToCharacterDic.GetEnumerator();
        while (intSpritesItor.MoveNext())
        {
            var spriteItor = intSpritesItor.Current.Value.GetEnumerator();
            while (spriteItor.MoveNext())
            {
                ASteinCharacterBase tmpGift = spriteItor.Current.Value;
                try
                {
                    // An exception from a RoleCharacter is only logged. Any other character that
                    // throws is queued for removal, so a single broken character cannot stop the
                    // rest of the frame.
                    tmpGift.Update(deltaTime);
                }
                catch (System.Exception e)
                {
                    if (tmpGift is RoleCharacter)
                    {
                        UnityEngine.Debug.LogError(e.ToString());
                    }
                    else
                    {
                        deathList.Add(tmpGift);
                    }
                }
                // The Death state is checked even after an update has thrown.
                if (tmpGift.curState == ACTOR_STATE.Death)
                {
                    deathList.Add(tmpGift);
                }
            }
        }

        // Removal waits until enumeration is finished, since Remove changes mTypeToCharacterDic.
        var deathListItor = deathList.GetEnumerator();
        while (deathListItor.MoveNext())
        {
            Remove(deathListItor.Current);
        }
    }

    /// <summary>
    /// Removes only characters that have a model. Characters whose CharacterType is -1 are kept
    /// unless bIncludeRole is true.
    /// </summary>
    public void ResetSceneSprite(bool bIncludeRole = false)
    {
        List<ASteinCharacterBase> tmepList = new List<ASteinCharacterBase>();
        foreach (Dictionary<string, ASteinCharacterBase> typeToSprite in mTypeToCharacterDic.Values)
        {
            tmepList.AddRange(typeToSprite.Values);
        }
        foreach (ASteinCharacterBase character in tmepList)
        {
            if (character.CharacterModel != null)
            {
                if (character.CharacterType == -1 && !bIncludeRole)
                {
                    continue;
                }
                Remove(character);
            }
        }
    }
    /// <summary>
    /// Replaces an already registered character and raises OnCharacterUpdate; an unregistered
    /// character is ignored and no event fires.
    /// </summary>
    public void UpdateOneSprite(ASteinCharacterBase character)
    {
        if (HaveCharacter(character.CharacterType, character.CharacterId))
        {
            mTypeToCharacterDic[character.CharacterType][character.CharacterId] = character;
            if (OnCharacterUpdate != null)
            {
                OnCharacterUpdate(character);
            }
        }
    }
    public ASteinCharacterBase FindCharacter(int type, string id)
    {
        if (HaveCharacter(type, id))
        {
            return mTypeToCharacterDic[type][id];
        }
        return null;
    }

    /// <summary>
    /// Returns the first character of the given type whose x and z both lie within radius + 2 of
    /// pos, with height ignored. Types 1 and 3 take the radius from their model and other types use
    /// 0. Example: radius 1, character x 10, pos.x 12.5 gives |−2.5| &lt; 3, a match if z also
    /// fits.
    /// </summary>
    public ASteinCharacterBase FindCharacterByPos(int type, Vector3 pos)
    {
        List<ASteinCharacterBase> tmepList = new List<ASteinCharacterBase>();
        ASteinCharacterBase findCharacter = null;
        if (mTypeToCharacterDic.ContainsKey(type))
        {
            tmepList.AddRange(mTypeToCharacterDic[type].Values);

            for (int i = 0; i < tmepList.Count; i++)
            {
                float radius = 0;
                switch (type)
                {
                    // npc
                    case 1:
                        radius = (tmepList[i].CharacterModel as XBNpc).Radius;
                        break;
                    case 3:
                        radius = (tmepList[i].CharacterModel as XBGather).Radius;
                        break;
                    default:
                        break;
                }

                if (Mathf.Abs(tmepList[i].GetTransform.position.x - pos.x) < radius + 2)
                {
                    if (Mathf.Abs(tmepList[i].GetTransform.position.z - pos.z) < radius + 2)
                    {
                        findCharacter = tmepList[i];
                        break;
                    }
                }
            }
        }
        return findCharacter;
    }

    /// <summary>
    /// Uses the same square x/z test as FindCharacterByPos, but first skips characters whose model
    /// template id differs from tempId.
    /// </summary>
    public ASteinCharacterBase FindCharacterByTemplateIdAndPos(int type, Vector3 pos, string tempId)
    {
        List<ASteinCharacterBase> tmepList = new List<ASteinCharacterBase>();
        ASteinCharacterBase findCharacter = null;
        if (mTypeToCharacterDic.ContainsKey(type))
        {
            tmepList.AddRange(mTypeToCharacterDic[type].Values);

            for (int i = 0; i < tmepList.Count; i++)
            {
                if (tmepList[i].CharacterModel.getSpriteTempleteId != tempId)
                {
                    continue;
                }
                float radius = 0;
                switch (type)
                {
                    // npc
                    case 1:
                        radius = (tmepList[i].CharacterModel as XBNpc).Radius;
                        break;
                    case 3:
                        radius = (tmepList[i].CharacterModel as XBGather).Radius;
                        break;
                    default:
                        break;
                }

                if (Mathf.Abs(tmepList[i].GetTransform.position.x - pos.x) < radius + 2)
                {
                    if (Mathf.Abs(tmepList[i].GetTransform.position.z - pos.z) < radius + 2)
                    {
                        findCharacter = tmepList[i];
                        break;
                    }
                }
            }
        }
        return findCharacter;
    }

    /// <summary>
    /// Scans every type's keys in turn and returns the first character whose id equals id; id must
    /// not be null because Equals is called on it.
    /// </summary>
    public ASteinCharacterBase FindCharacter(string id)
    {
        foreach (Dictionary<string, ASteinCharacterBase> typeToSprite in mTypeToCharacterDic.Values)
        {
            foreach (string iter in typeToSprite.Keys)
            {
                if (id.Equals(iter))
                {
                    return typeToSprite[id];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Finds the character list by its type
    /// </summary>
    /// <returns>The character list by type.</returns>
    /// <param name="type">Type.</param>
    public List<ASteinCharacterBase> FindCharacterListByType(int type)
    {
        AsteinCharacterTypeList.Clear();
        if (mTypeToCharacterDic.ContainsKey(type))
        {
            Dictionary<string, ASteinCharacterBase> temp = mTypeToCharacterDic[type];
            var it = temp.GetEnumerator();
            while (it.MoveNext())
            {
                AsteinCharacterTypeList.Add(it.Current.Value);
            }
            // Disposing the enumerator after the loop ends the iteration cleanly.
            it.Dispose();
        }
        return AsteinCharacterTypeList;
    }

    public List<ASteinCharacterBase> FindAllCharacter()
    {
        tmpAllnCharacterTypeList.Clear();
        var intCharactersItor = mTypeToCharacterDic.GetEnumerator();
        while (intCharactersItor.MoveNext())
        {
            var characterItor = intCharactersItor.Current.Value.GetEnumerator();
            while (characterItor.MoveNext())
            {
                tmpAllnCharacterTypeList.Add(characterItor.Current.Value);
            }
            characterItor.Dispose();
        }
        intCharactersItor.Dispose();
        return tmpAllnCharacterTypeList;
    }

    /// <summary>
    /// Determines whether this instance have character the specified type id.
    /// </summary>
    /// <returns><c>true</c> if this instance have character the specified type id; otherwise, <c>false</c>.</returns>
    /// <param name="type">Type.</param>
    /// <param name="id">Identifier.</param>
    public bool HaveCharacter(int type, string id)
    {
        if (mTypeToCharacterDic.ContainsKey(type))
        {
            return mTypeToCharacterDic[type].ContainsKey(id);
        }
        else
        {
            return false;
        }
    }

    protected void AddCharacterToTypeDic(ASteinCharacterBase character)
    {
        if (!mTypeToCharacterDic.ContainsKey(character.CharacterType))
        {
            mTypeToCharacterDic.Add(character.CharacterType, new Dictionary<string, ASteinCharacterBase>());
        }
        // Dictionary.Add throws ArgumentException for an id that already exists in the type, which
        // is why Add checks FindCharacter before calling this.
        mTypeToCharacterDic[character.CharacterType].Add(character.CharacterId, character);
    }

    public void RemoveCharacterFromTypeDic(ASteinCharacterBase character)
    {
        if (!mTypeToCharacterDic.ContainsKey(character.CharacterType))
        {
            Debug.LogWarning("RemoveCharacterFromTypeDic character manager do not have this type[" + character.CharacterType + "]");
        }
        // Emptied types are dropped, so GetCharacterCountByType and ContainsKey never see a type
        // with zero characters.
        mTypeToCharacterDic[character.CharacterType].Remove(character.CharacterId);
        if (mTypeToCharacterDic[character.CharacterType].Count <= 0)
        {
            mTypeToCharacterDic.Remove(character.CharacterType);
        }
    }


    public int GetCharacterCountByType(int type)
    {
        if (mTypeToCharacterDic.ContainsKey(type))
        {
            return mTypeToCharacterDic[type].Values.Count;
        }
        return 0;
    }



    /// <summary>
    /// Ids are recorded only while monsterInitFlag is set, and duplicates are ignored.
    /// </summary>
    public void AddInitMonster(string id)
    {
        if (monsterInitFlag)
        {
            if (!monsterInitList.Contains(id))
            {
                monsterInitList.Add(id);
            }
        }
    }

    /// <summary>
    /// Before any qualifying scene load every id counts as initialised; after one, only the ids
    /// passed to AddInitMonster since that load count.
    /// </summary>
    public bool IsMonsterInit(string id)
    {
        if (!monsterInitFlag)
        {
            return true;
        }
        return monsterInitList.Contains(id);
    }
}
