/*
 * Holds one process-wide quality ceiling and pushes it to every registered IChangeable.
 * GetInstance lazily creates the shared manager on first use. Add registers a group and at once
 * sends it the current level, so a late joiner starts in sync. Setting GlobalMaximumLevel to a
 * different value sends the new level to all registered groups. The ceiling starts at Level4.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Albenor
{
    /// <summary>
    /// 可变group的管理类。
    /// </summary>
    public class SteinGlobalQualityManager
    {
        public SteinQualityLevel GlobalMaximumLevel
        {
            get
            {
                return globalMaximumLevel;
            }
            set
            {
                // Assigning the level it already has returns early, so no group is notified again.
                if (value == globalMaximumLevel)
                {
                    return;
                }
            
                globalMaximumLevel = value;
                OnLevelChanged();
            }
        }
		
        HashSet<IChangeable> groups = new HashSet<IChangeable>();
		
        SteinQualityLevel globalMaximumLevel = SteinQualityLevel.Level4;
		
        static SteinGlobalQualityManager _instance = null;
		
        public static SteinGlobalQualityManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new SteinGlobalQualityManager();
            }
            return _instance;
        }

     
		
        public void Add(IChangeable group)
        {
            // A HashSet keeps one entry per group. Adding the same group twice still sends it the
            // level a second time.
            groups.Add(group);
            group.ChangeQualityLevel(globalMaximumLevel);
        }
		
        public void Remove(IChangeable group)
        {
            groups.Remove(group);
        }

        protected virtual void OnLevelChanged()
        {
            //notify all quality groups
            foreach (IChangeable group in groups)
            {
                // An exception thrown by one group is swallowed, so the remaining groups still
                // receive the level.
                try
                {
                    group.ChangeQualityLevel(globalMaximumLevel);
                }
                catch (Exception)
                {
                }
            }
        }

    }
}
