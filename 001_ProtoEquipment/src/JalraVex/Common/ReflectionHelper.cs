/*
 * Wraps a few System.Reflection lookups in static helpers and caches the member, field, property
 * and attribute queries in static dictionaries, so repeated queries for the same type and name
 * skip reflection. Each cached getter checks its dictionary first. On a miss it calls reflection,
 * stores whatever came back (an empty or null result too) and returns it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace JalraVex.Common
{
    public static class ReflectionHelper
    {
        public static Assembly[] GetAssemblies()
        {
            // Only assemblies already loaded at the time of the call are returned.
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public static Type[] GetTypes(Assembly assembly)
        {
            // Can throw ReflectionTypeLoadException when some types in the assembly fail to load.
            return assembly.GetTypes();
        }

        public static bool IsSubclassOf(Type type, Type c)
        {
            // False when type and c are the same type, so callers scanning for derived types skip
            // the base itself.
            return type.IsSubclassOf(c);
        }

        public static MemberInfo[] GetMemberInfo(Type type, string name)
        {
            if (sMemberInfoDic.ContainsKey(type))
            {
                if (sMemberInfoDic[type].ContainsKey(name))
                {
                    return sMemberInfoDic[type][name];
                }
            }

            // An unmatched name gives an empty array, which is cached like any other result.
            MemberInfo[] temp = type.GetMember(name);
            if (!sMemberInfoDic.ContainsKey(type))
            {
                sMemberInfoDic[type] = new Dictionary<string, MemberInfo[]>();
            }
            sMemberInfoDic[type][name] = temp;

            return temp;

        }

        public static FieldInfo GetField(Type type, string name)
        {
            if (sFieldInfoDic.ContainsKey(type))
            {
                if (sFieldInfoDic[type].ContainsKey(name))
                {
                    return sFieldInfoDic[type][name];
                }
            }

            // A missing public field gives null. That null is cached, so later calls return null
            // without asking reflection again.
            FieldInfo temp = type.GetField(name);
            if (!sFieldInfoDic.ContainsKey(type))
            {
                sFieldInfoDic[type] = new Dictionary<string, FieldInfo>();
            }
            sFieldInfoDic[type][name] = temp;

            return temp;
        }

        public static PropertyInfo GetProperty(Type type, string name)
        {
            if (sPropertyDic.ContainsKey(type))
            {
                if (sPropertyDic[type].ContainsKey(name))
                {
                    return sPropertyDic[type][name];
                }
            }

            // If this throws, for example AmbiguousMatchException on overloaded indexers, nothing
            // is cached and the next call retries.
            PropertyInfo temp = type.GetProperty(name);
            if (!sPropertyDic.ContainsKey(type))
            {
                sPropertyDic[type] = new Dictionary<string, PropertyInfo>();
            }
            sPropertyDic[type][name] = temp;

            return temp;
        }

        /// <summary>
        /// Cached by type, attribute type and inherited flag together.
        /// </summary>
        public static T[] GetCustomAttributes<T>(Type type, bool inherited) where T:Attribute
        {
            // Asking for Serializable on the same type with inherited true, then false, gives two
            // separate entries.
            Tuple<Type, Type, bool> key = Tuple.Create(type, typeof(T), inherited);
            if (sCustomAttriDic.ContainsKey(key))
            {
                // Every caller gets the same stored array instance.
                return sCustomAttriDic[key] as T[];
            }

            T[] ret = type.GetCustomAttributes(typeof(T), inherited) as T[];
            sCustomAttriDic[key] = ret;

            return ret;
        }

        /// <summary>
        /// Outer key is the type and inner key is the member name, so lookups of one name on
        /// different types never collide.
        /// </summary>
        private static Dictionary<Type, Dictionary<string, MemberInfo[]>> sMemberInfoDic = new Dictionary<Type, Dictionary<string, MemberInfo[]>>();
        private static Dictionary<Type, Dictionary<string, FieldInfo>> sFieldInfoDic = new Dictionary<Type, Dictionary<string, FieldInfo>>();
        private static Dictionary<Type, Dictionary<string, PropertyInfo>> sPropertyDic = new Dictionary<Type, Dictionary<string, PropertyInfo>>();
        private static Dictionary<Tuple<Type, Type, bool>, object[]> sCustomAttriDic = new Dictionary<Tuple<Type, Type, bool>, object[]>();
    }

}
