// Stand-in for the game's server: one client connection in the client's framing (a 2-byte big-endian length counting itself, or 0 and a 4-byte length counting the 6 header bytes, then a ProtoPacket.Packet), answering login, clock, role create, role enter, map enter (with the map's transfer points) and back-to-role-select.
using System;
using System.IO;
using ProtoBase;
using ProtoLogin;
using ProtoMap;

namespace GameServer
{
    public class GameSession
    {
        private readonly ServerState state;
        private ServerState.Account account;
        private string serverId = ServerState.ServerId;

        public GameSession(ServerState state)
        {
            this.state = state;
        }

        public void Serve(Stream stream, byte first)
        {
            int pending = first;
            while (true)
            {
                ProtoPacket.Packet packet = ReadPacket(stream, pending);
                pending = -1;
                if (packet == null)
                    return;
                object answer = Answer(packet.id, packet.data);
                if (answer == null)
                    continue;
                // Entering the map brings the map's transfer points (207) first, as a notification.
                if (packet.id == 203)
                    Write(stream, -207, 0, 0, TransferPoints());
                // The answer travels under the negated command number; a request (msgType 1)
                // gets a response with its sequence, a notification a notification.
                Write(stream, -packet.id, packet.msgType, packet.seq, answer);
            }
        }

        private static void Write(Stream stream, int id, int msgType, int seq, object message)
        {
            ProtoPacket.Packet reply = new ProtoPacket.Packet();
            reply.id = id;
            reply.msgType = msgType;
            reply.seq = seq;
            using (MemoryStream body = new MemoryStream())
            {
                ProtoBuf.Serializer.NonGeneric.Serialize(body, message);
                reply.data = body.ToArray();
            }
            WritePacket(stream, reply);
        }

        private object Answer(int commandId, byte[] data)
        {
            if (commandId == 101)
                return Login(Decode<C0101_UserLoginReqMessage>(data));
            if (account == null)
                return null;
            switch (commandId)
            {
                case 2:
                    // The clock request's only field (1) is the client's clock, echoed back.
                    C0002_ClockRespMessage clock = Decode<C0002_ClockRespMessage>(data);
                    clock.serverClock = Now();
                    return clock;
                case 103:
                    return CreateRole(Decode<C0103_RoleCreateReqMessage>(data));
                case 104:
                    return EnterRole(Decode<C0104_RoleEnterReqMessage>(data));
                case 203:
                    return EnterMap();
                case 106:
                    C0106_RoleReplaceRespMessage replace = new C0106_RoleReplaceRespMessage();
                    replace.type = 1;
                    AddRoles(replace.roleList);
                    return replace;
            }
            return null;
        }

        /// <summary>type 1 with the account's roles on the chosen server and the classes open to new roles; type 2 for a token the gateway did not hand out.</summary>
        private C0101_UserLoginRespMessage Login(C0101_UserLoginReqMessage req)
        {
            C0101_UserLoginRespMessage resp = new C0101_UserLoginRespMessage();
            account = state.FindByToken(req.tokenId);
            if (account == null)
            {
                resp.type = 2;
                resp.info = "The login token is not known here; log in at the gateway again.";
                return resp;
            }
            if (!string.IsNullOrEmpty(req.serverId))
                serverId = req.serverId;
            resp.type = 1;
            resp.maxRoleNum = ServerState.MaxRoleNum;
            resp.heartbeatSecond = 15;
            resp.channelUserId = account.UserId;
            // Every class the client's create form offers (XB_ACTOR_CLASS 0-5) is open to both sexes.
            for (int career = 0; career < 6; career++)
                resp.careerOpen.Add(new CareerOpenInfoItem { career = career, male = true, female = true });
            AddRoles(resp.roleList);
            return resp;
        }

        private void AddRoles(System.Collections.Generic.List<UserRoleItem> list)
        {
            foreach (ServerState.Role role in state.RolesOf(account, serverId))
            {
                UserRoleItem item = new UserRoleItem();
                item.roleId = role.Id;
                item.roleName = role.Name;
                item.sex = role.Sex;
                item.career = role.Career;
                item.level = role.Level;
                item.camp = role.Camp;
                list.Add(item);
            }
        }

        private C0103_RoleCreateRespMessage CreateRole(C0103_RoleCreateReqMessage req)
        {
            string reason;
            ServerState.Role role = state.CreateRole(account, serverId, req.roleName, req.sex, req.career, req.camp, out reason);
            C0103_RoleCreateRespMessage resp = new C0103_RoleCreateRespMessage();
            if (role == null)
            {
                resp.type = 0;
                resp.info = reason;
                return resp;
            }
            resp.type = 1;
            resp.roleId = role.Id;
            resp.roleName = role.Name;
            resp.sex = role.Sex;
            resp.career = role.Career;
            resp.createTime = role.CreateTime;
            return resp;
        }

        private C0104_RoleEnterRespMessage EnterRole(C0104_RoleEnterReqMessage req)
        {
            C0104_RoleEnterRespMessage resp = new C0104_RoleEnterRespMessage();
            ServerState.Role role = state.FindRole(account, req.roleId);
            if (role == null)
            {
                resp.type = 0;
                resp.info = "No such role on this account.";
                return resp;
            }
            resp.type = 1;
            resp.roleId = role.Id;
            resp.roleName = role.Name;
            resp.career = role.Career;
            resp.camp = role.Camp;
            resp.level = role.Level;
            resp.createTime = role.CreateTime;
            resp.bipResId = ServerState.RoleBipResId;
            // The role enters at full health (attributes 0 HP and 2 max HP, as the client numbers them).
            foreach (int type in new[] { 0, 2 })
                resp.attriList.Add(new ProtoCommon.AttriTypeValueItem { attriType = type, attriValue = ServerState.StartHp });
            resp.serverClock = Now();
            resp.clockCycle = 60000;
            resp.serverTimeZone = (int)TimeZoneInfo.Local.BaseUtcOffset.TotalHours;
            // The one map shows the small map and lets it be tapped, so the small and world maps open.
            resp.mapItem = new MapBaseItem { mapId = ServerState.StartMapId, mapName = ServerState.StartMapName, mapResId = ServerState.StartSceneId, showSmallMap = true, canSmallMapClick = true };
            return resp;
        }

        /// <summary>Sent once the client has loaded the map: the role's map, its spot and its health.</summary>
        private static C0203_MapEnterNoticeRespMessage EnterMap()
        {
            return new C0203_MapEnterNoticeRespMessage
            {
                status = 1, mapId = ServerState.StartMapId, mapName = ServerState.StartMapName, sceneResId = ServerState.StartSceneId,
                mapX = ServerState.StartX, mapZ = ServerState.StartZ, curHp = ServerState.StartHp,
            };
        }

        /// <summary>The one map in the world map's list; no transfer point leads from it to another.</summary>
        private static C0207_MapJumpPointDataNotifyMessage TransferPoints()
        {
            C0207_MapJumpPointDataNotifyMessage points = new C0207_MapJumpPointDataNotifyMessage();
            points.worldMapInfoItemList.Add(new WorldMapInfoItem { mapId = ServerState.StartMapId, mapName = ServerState.StartMapName });
            return points;
        }

        private static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        private static T Decode<T>(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data ?? new byte[0]))
                return ProtoBuf.Serializer.Deserialize<T>(ms);
        }

        /// <summary>Null when the connection ends between frames.</summary>
        private static ProtoPacket.Packet ReadPacket(Stream stream, int first)
        {
            int b0 = first >= 0 ? first : stream.ReadByte();
            if (b0 < 0)
                return null;
            long length = (b0 << 8) | ReadFully(stream, 1)[0];
            int header = 2;
            if (length == 0)
            {
                byte[] b = ReadFully(stream, 4);
                length = (b[0] << 24) | (b[1] << 16) | (b[2] << 8) | b[3];
                header = 6;
            }
            if (length < header)
                throw new IOException("Bad frame length " + length);
            using (MemoryStream ms = new MemoryStream(ReadFully(stream, (int)(length - header))))
                return ProtoBuf.Serializer.Deserialize<ProtoPacket.Packet>(ms);
        }

        private static void WritePacket(Stream stream, ProtoPacket.Packet packet)
        {
            byte[] content;
            using (MemoryStream ms = new MemoryStream())
            {
                ProtoBuf.Serializer.Serialize(ms, packet);
                content = ms.ToArray();
            }
            MemoryStream frame = new MemoryStream();
            int length = 2 + content.Length;
            if (length < 65535)
            {
                frame.WriteByte((byte)(length >> 8));
                frame.WriteByte((byte)length);
            }
            else
            {
                length += 4;
                frame.WriteByte(0);
                frame.WriteByte(0);
                frame.WriteByte((byte)(length >> 24));
                frame.WriteByte((byte)(length >> 16));
                frame.WriteByte((byte)(length >> 8));
                frame.WriteByte((byte)length);
            }
            frame.Write(content, 0, content.Length);
            stream.Write(frame.ToArray(), 0, (int)frame.Length);
            stream.Flush();
        }

        private static byte[] ReadFully(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int total = 0;
            while (total < count)
            {
                int n = stream.Read(buffer, total, count - total);
                if (n <= 0)
                    throw new EndOfStreamException("The connection ended inside a frame.");
                total += n;
            }
            return buffer;
        }
    }
}
