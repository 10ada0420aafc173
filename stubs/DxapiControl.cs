// Stand-in for the dxapi ActiveX control (COM, Windows only) and for the server it connects to.
// The server is an in-process exchange, one per "host:port", shared by every DxapiControl in the process; no sockets.
// Sign-in is stood in for too: Login accepts any password.
using System.Collections.Concurrent;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using dxapiLib;

namespace Stubs;

public sealed class DxapiControl : dxapi, IConnectionPointContainer, IConnectionPoint
{
    // Error codes, one per kind of failure; each indexes its text in Texts.
    public const int NotConnected = 1, NotLoggedIn = 2, AlreadyConnected = 3, BadHost = 4, BadPort = 5, BadUsername = 6, BadOperation = 7,
        BadMessageType = 8, NotInitialised = 9, BadFieldName = 10, UnknownAddress = 11, NotPending = 12, BadDate = 13, BadMessageId = 14;
    static readonly string[] Texts = { "", "Not connected", "Not logged in", "Already connected", "Empty host", "Port not in 1 to 65535",
        "Empty username", "Condition operation is not = or <>", "Empty message type", "Message type not initialised", "Empty field name",
        "No control logged in as that address", "No such pending message", "Date is not yyyy-MM-dd", "Message id is not a number" };

    sealed record Message(string Type, string Id, DateTime Day, string Sender, List<(string Name, string Value)> Fields);
    sealed class Exchange { public readonly List<Message> Stored = new(); public readonly List<DxapiControl> LoggedIn = new(); }
    static readonly ConcurrentDictionary<string, Exchange> Exchanges = new();

    readonly Dictionary<int, _DdxapiEvents> sinks = new();
    readonly _DdxapiEvents_Event provider;
    int lastCookie;
    Exchange exchange;
    string username;
    readonly List<(string Type, string Field, string Op, string Value)> conditions = new();
    readonly Dictionary<string, List<(string Name, string Value)>> outgoing = new();
    string lastInitialised;
    readonly List<Message> pending = new();
    Message current;

    public DxapiControl()
    {
        var events = typeof(_DdxapiEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
        provider = (_DdxapiEvents_Event)Activator.CreateInstance(events.EventProvider,
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
    }

    public event _DdxapiEvents_OnConnectionEventHandler OnConnection { add => provider.OnConnection += value; remove => provider.OnConnection -= value; }
    public event _DdxapiEvents_OnDisconnectionEventHandler OnDisconnection { add => provider.OnDisconnection += value; remove => provider.OnDisconnection -= value; }
    public event _DdxapiEvents_OnErrorEventHandler OnError { add => provider.OnError += value; remove => provider.OnError -= value; }
    public event _DdxapiEvents_OnDataReceivedEventHandler OnDataReceived { add => provider.OnDataReceived += value; remove => provider.OnDataReceived -= value; }
    public event _DdxapiEvents_OnStatusChangedEventHandler OnStatusChanged { add => provider.OnStatusChanged += value; remove => provider.OnStatusChanged -= value; }
    public event _DdxapiEvents_OnMessageReceivedEventHandler OnMessageReceived { add => provider.OnMessageReceived += value; remove => provider.OnMessageReceived -= value; }

    public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) =>
        ppCP = riid == typeof(_DdxapiEvents).GUID ? this : throw new COMException("No such connection point", unchecked((int)0x80040200));
    public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();
    public void GetConnectionInterface(out Guid pIID) => pIID = typeof(_DdxapiEvents).GUID;
    public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = this;
    public void Advise(object pUnkSink, out int pdwCookie) => sinks.Add(pdwCookie = ++lastCookie, (_DdxapiEvents)pUnkSink);
    public void Unadvise(int dwCookie) => sinks.Remove(dwCookie);
    public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();

    void Raise(Action<_DdxapiEvents> call)
    {
        foreach (var sink in sinks.Values.ToList())
            try { call(sink); } catch (Exception) { } // a failed call back to the control goes no further
    }

    object Fail(int code)
    {
        var (next, data) = code == NotConnected ? (1, "Connect") : code == NotLoggedIn ? (2, "Login") : (0, "");
        Raise(s => s.OnError(code, Texts[code], next, data));
        return code;
    }

    object Need(bool login) => exchange == null ? Fail(NotConnected) : login && username == null ? Fail(NotLoggedIn) : null;

    public object Connect(string dest_host, int dest_port, string conf_data, int conf_code)
    {
        int code = exchange != null ? AlreadyConnected : string.IsNullOrEmpty(dest_host) ? BadHost : dest_port is < 1 or > 65535 ? BadPort : 0;
        if (code != 0)
        {
            Fail(code);
            Raise(s => s.OnConnection(code));
            return code;
        }
        string key = dest_host + ":" + dest_port;
        exchange = Exchanges.GetOrAdd(key, _ => new Exchange());
        Raise(s => s.OnConnection(0));
        Raise(s => s.OnStatusChanged(1, "Connected to " + key));
        return 0;
    }

    public object Login(string username, string password)
    {
        if (Need(false) is { } failed) return failed;
        if (string.IsNullOrEmpty(username)) return Fail(BadUsername);
        if (!exchange.LoggedIn.Contains(this)) exchange.LoggedIn.Add(this);
        this.username = username;
        Raise(s => s.OnStatusChanged(2, "Logged in as " + username));
        return 0;
    }

    public object AddLoginCondition(string message_type, string field_name, string cond_operation, string eq_value)
    {
        if (Need(false) is { } failed) return failed;
        if (cond_operation is not ("=" or "<>")) return Fail(BadOperation);
        conditions.Add((message_type, field_name, cond_operation, eq_value));
        return 0;
    }

    public object InitMessage(string message_type)
    {
        if (string.IsNullOrEmpty(message_type)) return Fail(BadMessageType);
        outgoing[message_type] = new();
        lastInitialised = message_type;
        return 0;
    }

    public object SetField(string message_type, string field_name, string new_value)
    {
        if (!outgoing.TryGetValue(message_type, out var fields)) return Fail(NotInitialised);
        if (string.IsNullOrEmpty(field_name)) return Fail(BadFieldName);
        int i = fields.FindIndex(f => f.Name == field_name);
        if (i < 0) fields.Add((field_name, new_value)); else fields[i] = (field_name, new_value);
        return 0;
    }

    public object SendMessage(string message_type)
    {
        if (Need(true) is { } failed) return failed;
        if (!outgoing.TryGetValue(message_type, out var fields)) return Fail(NotInitialised);
        var message = new Message(message_type, (exchange.Stored.Count + 1).ToString(CultureInfo.InvariantCulture), DateTime.Today, username, fields.ToList());
        exchange.Stored.Add(message);
        foreach (var control in exchange.LoggedIn.ToList()) control.Hand(message);
        return 0;
    }

    // A message reaches this control only where every condition set for its type holds; a field it lacks fails "=".
    void Hand(Message message)
    {
        if (!conditions.Where(c => c.Type == message.Type).All(c => (message.Fields.Find(f => f.Name == c.Field).Value == c.Value) == (c.Op == "="))) return;
        if (!pending.Contains(message)) pending.Add(message);
        Raise(s => s.OnMessageReceived(message.Type, message.Id));
    }

    public object SendMessageTo(string address_data)
    {
        if (Need(true) is { } failed) return failed;
        if (lastInitialised == null) return Fail(NotInitialised);
        var to = exchange.LoggedIn.Find(c => c.username == address_data);
        if (to == null) return Fail(UnknownAddress);
        string from = username, type = lastInitialised, data = string.Join("\n", outgoing[type].Select(f => f.Name + "=" + f.Value));
        to.Raise(s => s.OnDataReceived(from, type, data));
        return 0;
    }

    public object TakeMessage(string message_type, string message_id)
    {
        var message = pending.Find(m => m.Type == message_type && m.Id == message_id);
        if (message == null) return Fail(NotPending);
        current = message;
        return 0;
    }

    public object GetField(string field_name) => current?.Fields.Find(f => f.Name == field_name).Value;

    public object GetNextFieldName(string field_name)
    {
        var fields = current?.Fields ?? new();
        int i = string.IsNullOrEmpty(field_name) ? 0 : fields.FindIndex(f => f.Name == field_name) is int j and >= 0 ? j + 1 : fields.Count;
        return i < fields.Count ? fields[i].Name : "";
    }

    public object IsDefined(string field_name) => current != null && current.Fields.Exists(f => f.Name == field_name);

    public object FinishMessageProcess(string message_type, string message_id)
    {
        if (pending.RemoveAll(m => m.Type == message_type && m.Id == message_id) == 0) return Fail(NotPending);
        return 0;
    }

    public object LastAcknowledgedMessage(string date, string message_id)
    {
        if (Need(true) is { } failed) return failed;
        if (!DateTime.TryParseExact(date, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var day)) return Fail(BadDate);
        if (!long.TryParse(message_id, NumberStyles.Integer, CultureInfo.InvariantCulture, out long after)) return Fail(BadMessageId);
        foreach (var message in exchange.Stored.Where(m => m.Day >= day && long.Parse(m.Id, CultureInfo.InvariantCulture) > after).ToList()) Hand(message);
        return 0;
    }

    public object Logout()
    {
        if (Need(true) is { } failed) return failed;
        exchange.LoggedIn.Remove(this);
        exchange = null;
        username = null;
        Raise(s => s.OnDisconnection(0, "Logged out"));
        Raise(s => s.OnStatusChanged(0, "Disconnected"));
        return 0;
    }

    public object GetVersion() => typeof(DxapiControl).Assembly.GetName().Version.ToString();

#if DEBUG
    public object GetCompilationType() => "Debug";
#else
    public object GetCompilationType() => "Release";
#endif

    public void AboutBox() => Console.WriteLine($"DxapiControl {GetVersion()} {GetCompilationType()}");
}
