// Stand-in for the game's server: what it holds in this run - the accounts that logged in at the gateway, their tokens, and the roles they created. A fresh start holds none.
using System;
using System.Collections.Generic;

namespace GameServer
{
    public class ServerState
    {
        /// <summary>The one game server this gateway lists.</summary>
        public const string ServerId = "1";
        public const int MaxRoleNum = 3;
        /// <summary>The health a role enters the game with.</summary>
        public const int StartHp = 100;

        private readonly object sync = new object();
        private readonly Dictionary<string, Account> byPassport = new Dictionary<string, Account>();
        private readonly Dictionary<string, Account> byToken = new Dictionary<string, Account>();
        private readonly List<Role> roles = new List<Role>();
        private int nextUserId = 1;
        private int nextRoleId = 1;

        public string Host { get; set; }
        public int Port { get; set; }

        /// <summary>The one map, its scene (the client loads the bundle scenes/1) and the spot every role stands on: nothing moves a role here.</summary>
        public const string StartMapId = "1";
        public const string StartMapName = "Start";
        public const int StartSceneId = 1;
        public const float StartX = 50f, StartZ = 50f;
        /// <summary>The one look every role has: its model (bip), the first of the login line-up's models.</summary>
        public const int RoleBipResId = 31139;

        public class Account
        {
            public string UserId;
            public string Passport;
            public string Password;
            public string Token;
        }

        public class Role
        {
            public int Id;
            public string UserId;
            public string ServerId;
            public string Name;
            public int Sex;
            public int Career;
            public int Camp;
            public int Level;
            public string CreateTime;
        }

        /// <summary>
        /// A passport seen for the first time is registered with its password; later logins must
        /// give the same one. Each login hands out a new token. Null when the password differs.
        /// </summary>
        public Account Login(string passport, string password)
        {
            lock (sync)
            {
                Account account;
                if (!byPassport.TryGetValue(passport, out account))
                {
                    account = new Account { UserId = (nextUserId++).ToString(), Passport = passport, Password = password };
                    byPassport[passport] = account;
                }
                else if (account.Password != password)
                {
                    return null;
                }
                if (account.Token != null)
                    byToken.Remove(account.Token);
                account.Token = Guid.NewGuid().ToString("N");
                byToken[account.Token] = account;
                return account;
            }
        }

        public Account FindByToken(string token)
        {
            lock (sync)
            {
                Account account;
                return token != null && byToken.TryGetValue(token, out account) ? account : null;
            }
        }

        public List<Role> RolesOf(Account account, string serverId)
        {
            lock (sync)
                return roles.FindAll(r => r.UserId == account.UserId && r.ServerId == serverId);
        }

        public Role FindRole(Account account, int roleId)
        {
            lock (sync)
                return roles.Find(r => r.Id == roleId && r.UserId == account.UserId);
        }

        /// <summary>Null with the reason when the name is empty or taken or the account is full.</summary>
        public Role CreateRole(Account account, string serverId, string name, int sex, int career, int camp, out string reason)
        {
            lock (sync)
            {
                reason = null;
                if (string.IsNullOrEmpty(name))
                    reason = "The name is empty.";
                else if (roles.Exists(r => r.ServerId == serverId && r.Name == name))
                    reason = "The name is taken.";
                else if (RolesOf(account, serverId).Count >= MaxRoleNum)
                    reason = "No more roles can be created.";
                if (reason != null)
                    return null;
                Role role = new Role
                {
                    Id = nextRoleId++, UserId = account.UserId, ServerId = serverId, Name = name,
                    Sex = sex, Career = career, Camp = camp, Level = 1,
                    CreateTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString()
                };
                roles.Add(role);
                return role;
            }
        }
    }
}
