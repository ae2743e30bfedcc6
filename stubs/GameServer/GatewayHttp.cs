// Stand-in for the game's login gateway over HTTP: POST /service/<command>/<app>/<channel> with the form commandId, appId, channelId, data (JSON), sign; answers 5212 (login: token and server list) and 6101 (notices: none) in JSON.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using LitJson;

namespace GameServer
{
    public class GatewayHttp
    {
        private readonly ServerState state;

        public GatewayHttp(ServerState state)
        {
            this.state = state;
        }

        /// <summary>One request a connection; the answer closes it.</summary>
        public void Serve(Stream stream, byte first)
        {
            string requestLine = ((char)first) + ReadLine(stream);
            Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string line;
            while ((line = ReadLine(stream)).Length > 0)
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                    headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            string value;
            if (headers.TryGetValue("Expect", out value) && value.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
            int length = headers.TryGetValue("Content-Length", out value) ? int.Parse(value) : 0;
            byte[] body = new byte[length];
            int read = 0;
            while (read < length)
            {
                int n = stream.Read(body, read, length - read);
                if (n <= 0)
                    throw new EndOfStreamException();
                read += n;
            }

            string[] parts = requestLine.Split(' ');
            string[] path = parts.Length > 1 ? parts[1].Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
            string answer = null;
            if (path.Length >= 2 && path[0] == "service")
                answer = Answer(path[1], ParseForm(Encoding.UTF8.GetString(body)));
            if (answer == null)
            {
                Write(stream, "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                return;
            }
            byte[] content = Encoding.UTF8.GetBytes(answer);
            Write(stream, "HTTP/1.1 200 OK\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(content, 0, content.Length);
            stream.Flush();
        }

        private string Answer(string command, Dictionary<string, string> form)
        {
            string data;
            JsonData request = form.TryGetValue("data", out data) && data.Length > 0 ? JsonMapper.ToObject(data) : new JsonData();
            JsonData answer = new JsonData();
            switch (command)
            {
                case "5212":
                    ServerState.Account account = state.Login(Field(request, "passportId"), Field(request, "passwd"));
                    if (account == null)
                    {
                        answer["status"] = 0;
                        answer["info"] = "Wrong password for this passport.";
                        break;
                    }
                    answer["status"] = 1;
                    answer["info"] = string.Empty;
                    answer["userId"] = account.UserId;
                    answer["tokenId"] = account.Token;
                    answer["userType"] = 1;
                    answer["areas"] = Areas();
                    break;
                case "6101":
                    // A fresh server has published no notice.
                    answer["state"] = 0;
                    answer["msg"] = string.Empty;
                    answer["title"] = string.Empty;
                    answer["content"] = string.Empty;
                    break;
                default:
                    return null;
            }
            return answer.ToJson();
        }

        /// <summary>One area holding this process's game server, open (openFlag 1) and its default.</summary>
        private JsonData Areas()
        {
            JsonData server = new JsonData();
            server["serverId"] = ServerState.ServerId;
            server["serverName"] = state.Host + ":" + state.Port;
            server["serverDesc"] = string.Empty;
            server["openFlag"] = 1;
            server["ip"] = state.Host;
            server["port"] = state.Port;
            server["routeFlag"] = string.Empty;
            server["mark"] = string.Empty;
            JsonData servers = new JsonData();
            servers.SetJsonType(JsonType.Array);
            servers.Add(server);
            JsonData area = new JsonData();
            area["name"] = state.Host;
            area["type"] = "1";
            area["serverId"] = ServerState.ServerId;
            area["servers"] = servers;
            JsonData areas = new JsonData();
            areas.SetJsonType(JsonType.Array);
            areas.Add(area);
            return areas;
        }

        private static string Field(JsonData json, string key)
        {
            return json.IsObject && json.Keys.Contains(key) && json[key] != null ? json[key].ToString() : string.Empty;
        }

        private static Dictionary<string, string> ParseForm(string text)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (string pair in text.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    form[Uri.UnescapeDataString(pair.Substring(0, eq))] = Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
            return form;
        }

        private static string ReadLine(Stream stream)
        {
            StringBuilder sb = new StringBuilder();
            int c;
            while ((c = stream.ReadByte()) >= 0 && c != '\n')
            {
                if (c != '\r')
                    sb.Append((char)c);
            }
            if (c < 0 && sb.Length == 0)
                throw new EndOfStreamException();
            return sb.ToString();
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }
    }
}
