// Stand-in for the game's login and game servers (not part of the client): loopback only, state in
// memory, the client's own frames (int32 length of what follows, int32 opcode, protobuf body,
// little-endian), PacketOpcode and ProtoStreamConvert. Game requests are answered in Game.cs.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Threading;

namespace GameServer
{
    using proto;

    public class Account
    {
        public string Pwd;
        // The native account (platform uid) of a quick login; its player has no username until bound.
        public string Uid;
        public string Session;
        public PlayerEntry Player;
        // FightCopyRecord -> { copy id, reward ratio } of each copy entered and not yet ended.
        public Dictionary<string, int[]> Fights = new Dictionary<string, int[]>();
    }

    public partial class Server
    {
        class Conn
        {
            public TcpClient Client;
            public NetworkStream Stream;
            public bool Game;
            public Account Account;
        }

        static readonly JsonSerializerOptions s_json = new JsonSerializerOptions
        {
            PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
            Converters = { new JsonStringEnumConverter() }
        };
        static readonly Dictionary<string, Dictionary<int, JsonNode>> s_config = new Dictionary<string, Dictionary<int, JsonNode>>();

        private readonly object m_lock = new object();
        private readonly Dictionary<string, Account> m_accounts = new Dictionary<string, Account>();
        private readonly List<Conn> m_conns = new List<Conn>();
        private readonly List<GS2C_Chat> m_chats = new List<GS2C_Chat>();
        private TcpListener m_login;
        private TcpListener m_game;
        private int m_nextId;

        public int LoginPort { get; private set; }
        public int GamePort { get; private set; }
        /// <summary>Accounts by name; lock Sync while reading them from another thread.</summary>
        public Dictionary<string, Account> Accounts { get { return m_accounts; } }
        public object Sync { get { return m_lock; } }

        public static void Main(string[] args)
        {
            int t_login = 9015, t_game = 9016;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--login") t_login = int.Parse(args[i + 1]);
                else if (args[i] == "--game") t_game = int.Parse(args[i + 1]);
            }
            Server t_server = new Server();
            t_server.Start(t_login, t_game);
            Console.WriteLine("login port " + t_server.LoginPort);
            Console.WriteLine("game port " + t_server.GamePort);
            while (Console.ReadLine() != null)
            {
            }
            t_server.Stop();
        }

        /// <summary>Port 0 takes a free port; LoginPort and GamePort tell which.</summary>
        public void Start(int _loginPort, int _gamePort)
        {
            m_login = Listen(_loginPort, false);
            LoginPort = ((IPEndPoint)m_login.LocalEndpoint).Port;
            m_game = Listen(_gamePort, true);
            GamePort = ((IPEndPoint)m_game.LocalEndpoint).Port;
        }

        public void Stop()
        {
            m_login.Stop();
            m_game.Stop();
            lock (m_lock)
            {
                foreach (Conn t_conn in m_conns) t_conn.Client.Close();
                m_conns.Clear();
            }
        }

        /// <summary>Closes the game connections of the account named _name, as a dropped network would.</summary>
        public void Drop(string _name)
        {
            lock (m_lock)
            {
                foreach (Conn t_conn in m_conns.Where(c => c.Game && c.Account == m_accounts[_name])) t_conn.Client.Close();
            }
        }

        /// <summary>A new account with the seed player, named after the account.</summary>
        public Account AddAccount(string _name, string _pwd)
        {
            lock (m_lock)
            {
                Account t_account = new Account { Pwd = _pwd, Player = NewPlayer(_name, _pwd) };
                m_accounts[_name] = t_account;
                t_account.Player.Pcode = (100000 + m_accounts.Count).ToString();
                return t_account;
            }
        }

        static PlayerEntry NewPlayer(string _name, string _pwd)
        {
            PlayerEntry t_player = Load<PlayerEntry>("seed.json");
            t_player.PlayerName = t_player.Username = t_player.Pid = _name;
            t_player.Pwd = _pwd;
            return t_player;
        }

        static T Load<T>(string _file)
        {
            return JsonSerializer.Deserialize<T>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, _file)), s_json);
        }

        /// <summary>The client's config table Resources/Config/[_table]Config.json by _id (first row wins).</summary>
        static Dictionary<int, JsonNode> Table(string _table)
        {
            lock (s_config)
            {
                Dictionary<int, JsonNode> t_rows;
                if (!s_config.TryGetValue(_table, out t_rows))
                {
                    t_rows = new Dictionary<int, JsonNode>();
                    string t_path = Path.Combine(AppContext.BaseDirectory, "Resources", "Config", _table + "Config.json");
                    foreach (JsonNode t_row in JsonNode.Parse(File.ReadAllText(t_path)).AsArray())
                    {
                        t_rows.TryAdd((int)t_row["_id"], t_row);
                    }
                    s_config[_table] = t_rows;
                }
                return t_rows;
            }
        }

        static JsonNode Cfg(string _table, int _id)
        {
            JsonNode t_row;
            return Table(_table).TryGetValue(_id, out t_row) ? t_row : null;
        }

        static IEnumerable<JsonNode> Arr(JsonNode _node)
        {
            return _node == null ? Enumerable.Empty<JsonNode>() : _node.AsArray();
        }

        static int Now()
        {
            return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        // The daily reset after _time: the next day's start (UTC).
        static int NextReset(int _time)
        {
            return (_time / 86400 + 1) * 86400;
        }

        string NewId(string _prefix)
        {
            return _prefix + "_" + (++m_nextId);
        }

        TcpListener Listen(int _port, bool _game)
        {
            TcpListener t_listener = new TcpListener(IPAddress.Loopback, _port);
            t_listener.Start();
            new Thread(() => Accept(t_listener, _game)) { IsBackground = true }.Start();
            return t_listener;
        }

        void Accept(TcpListener _listener, bool _game)
        {
            try
            {
                while (true)
                {
                    Conn t_conn = new Conn { Client = _listener.AcceptTcpClient(), Game = _game };
                    t_conn.Stream = t_conn.Client.GetStream();
                    lock (m_lock) m_conns.Add(t_conn);
                    new Thread(() => Serve(t_conn)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Serve(Conn _conn)
        {
            try
            {
                byte[] t_head = new byte[4];
                while (true)
                {
                    _conn.Stream.ReadExactly(t_head);
                    byte[] t_frame = new byte[BinaryPrimitives.ReadInt32LittleEndian(t_head)];
                    _conn.Stream.ReadExactly(t_frame);
                    int t_opcode = BinaryPrimitives.ReadInt32LittleEndian(t_frame);
                    object t_request = ProtoStreamConvert.Deserialize(t_opcode, new MemoryStream(t_frame, 4, t_frame.Length - 4));
                    lock (m_lock)
                    {
                        Console.WriteLine((_conn.Game ? "game " : "login ") + t_request.GetType().Name + " " + (_conn.Account != null ? _conn.Account.Player.PlayerName : "-"));
                        try
                        {
                            object t_reply = Reply(_conn, t_request);
                            if (t_reply != null) Send(_conn, t_reply);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(t_request.GetType().Name + " failed: " + e.Message);
                        }
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
            {
            }
            finally
            {
                lock (m_lock) m_conns.Remove(_conn);
                _conn.Client.Close();
            }
        }

        void Send(Conn _conn, object _msg)
        {
            int t_opcode = ProtoStreamConvert.GetOpcodeByType(_msg.GetType());
            MemoryStream t_body = new MemoryStream();
            ProtoStreamConvert.Serialize(t_opcode, t_body, _msg);
            byte[] t_frame = new byte[8 + t_body.Length];
            BinaryPrimitives.WriteInt32LittleEndian(t_frame, 4 + (int)t_body.Length);
            BinaryPrimitives.WriteInt32LittleEndian(t_frame.AsSpan(4), t_opcode);
            t_body.ToArray().CopyTo(t_frame, 8);
            try
            {
                _conn.Stream.Write(t_frame, 0, t_frame.Length);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// The reply GS2C_X to a request C2GS_X (null if PacketOpcode has none), ErrorCode 0, with
        /// each property the request also has (and has set) copied over.
        /// </summary>
        static object DefaultReply(object _request)
        {
            Type t_reqType = _request.GetType();
            PacketOpcode t_opcode;
            if (!Enum.TryParse("GS2C_" + t_reqType.Name.Substring(5), out t_opcode)) return null;
            Type t_type = ProtoStreamConvert.GetProtoTypeByOpcode((int)t_opcode);
            object t_reply = Activator.CreateInstance(t_type);
            foreach (PropertyInfo t_prop in t_type.GetProperties())
            {
                PropertyInfo t_src = t_reqType.GetProperty(t_prop.Name);
                PropertyInfo t_set = t_reqType.GetProperty(t_prop.Name + "Specified");
                if (t_src == null || t_src.PropertyType != t_prop.PropertyType || t_prop.Name.EndsWith("Specified")
                    || (t_set != null && !(bool)t_set.GetValue(_request)))
                {
                    continue;
                }
                object t_value = t_src.GetValue(_request);
                if (t_prop.CanWrite) t_prop.SetValue(t_reply, t_value);
                else if (t_value is IList t_list)
                {
                    foreach (object t_item in t_list) ((IList)t_prop.GetValue(t_reply)).Add(t_item);
                }
            }
            return t_reply;
        }

        LS2C_Login Login(C2LS_Login _req)
        {
            LS2C_Login t_reply = new LS2C_Login { note = "", ad = "", username = _req.username, pwd = _req.pwd };
            // Without a name it is the native account's login: its account, made on the first one.
            bool t_native = string.IsNullOrEmpty(_req.username) && !string.IsNullOrEmpty(_req.uid);
            Account t_account = t_native ? m_accounts.Values.FirstOrDefault(a => a.Uid == _req.uid) : null;
            if (t_native && t_account == null)
            {
                t_account = AddAccount(_req.uid, "");
                t_account.Uid = _req.uid;
                t_account.Player.Username = "";
            }
            if (t_account == null && !m_accounts.TryGetValue(_req.username ?? "", out t_account))
            {
                t_reply.status = LoginStatus.UsernameError;
            }
            else if (!t_native && t_account.Pwd != _req.pwd)
            {
                t_reply.status = LoginStatus.PwdError;
            }
            else
            {
                t_account.Session = Guid.NewGuid().ToString("N");
                t_reply.status = LoginStatus.Normal;
                t_reply.note = "127.0.0.1|" + GamePort + "|" + t_account.Session;
                t_reply.Pid = t_account.Player.Pid;
            }
            return t_reply;
        }

        LS2C_Register Register(C2LS_Register _req)
        {
            LS2C_Register t_reply = new LS2C_Register { username = _req.username, pwd = _req.pwd };
            // A native account without a name (a guest) gets the name: the e-mail is bound to it.
            Account t_guest = m_accounts.Values.FirstOrDefault(a => !string.IsNullOrEmpty(_req.uid) && a.Uid == _req.uid && a.Player.Username == "");
            if (m_accounts.ContainsKey(_req.username)) t_reply.ErrorCode = 1;
            else if (t_guest == null) AddAccount(_req.username, _req.pwd);
            else
            {
                m_accounts.Remove(t_guest.Uid);
                m_accounts[_req.username] = t_guest;
                t_guest.Pwd = t_guest.Player.Pwd = _req.pwd;
                t_guest.Player.Username = _req.username;
            }
            return t_reply;
        }

        GS2C_EnterGame EnterGame(Conn _conn, string _session)
        {
            Account t_account = m_accounts.Values.FirstOrDefault(a => a.Session != null && a.Session == _session);
            GS2C_EnterGame t_reply = new GS2C_EnterGame();
            if (t_account == null)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            _conn.Account = t_account;
            t_account.Player.ServerGMTTime = Now();
            t_account.Player.RTime = NextReset(Now());
            t_reply.Entry = FirstMailPage(t_account.Player);
            t_reply.Buff.AddRange(Load<List<BuffConfigAttr>>("buffs.json"));
            return t_reply;
        }
    }
}
