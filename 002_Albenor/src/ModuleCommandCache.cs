/*
 * Holds commands for modules that are not loaded yet, grouped by target module id with one
 * ListCache per id, so a caller can queue commands while a module loads and then take the whole
 * group once it is ready.
 */
using System.Collections.Generic;
using Albenor;

public class ModuleCommandCache
{
    Dictionary<int, ListCache<AModuleCommandBase>> _moduleCallCache = new Dictionary<int, ListCache<AModuleCommandBase>>(new IntEqualityComparer());

    public ModuleCommandCache()
    {
    }

    public void _fixJitIssue()
    {
        Dictionary<int, AModuleCommandBase> s = new Dictionary<int, AModuleCommandBase>(new IntEqualityComparer());
    }

    public void CacheCommand(AModuleCommandBase newCall)
    {
        // Negative ids are ignored, so such commands are never stored.
        if (newCall.targetModuleID < 0)
            return;
        if (!_moduleCallCache.ContainsKey(newCall.targetModuleID))
        {
            ListCache<AModuleCommandBase> tmp = new ListCache<AModuleCommandBase>();
            _moduleCallCache.Add(newCall.targetModuleID, tmp);
        }
        _moduleCallCache[newCall.targetModuleID].Cache(newCall);
    }

    public IEnumerable<AModuleCommandBase> RetrievesCommands(int moduleID)
    {
        if (_moduleCallCache.ContainsKey(moduleID))
        {
            IEnumerable<AModuleCommandBase> toReturn = _moduleCallCache[moduleID].GetAllCache();
            // The entry is removed after it is read, so a second retrieval for the same id returns
            // null until new commands are cached.
            _moduleCallCache.Remove(moduleID);
            return toReturn;
        }
        else
            return null;
    }
}
