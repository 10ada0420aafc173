using System.Runtime.CompilerServices;
using dxapiLib;
using Stubs;
using Xunit;

public class ControlTests
{
    // A control with a handler hooked to each of its six events, recording what they receive (texts left out).
    sealed class Caller
    {
        public readonly dxapi Control = new DxapiControl();
        public readonly List<string> Events = new();
        public Caller()
        {
            Control.OnConnection += code => Events.Add($"OnConnection {code}");
            Control.OnDisconnection += (code, text) => Events.Add($"OnDisconnection {code}");
            Control.OnError += (code, text, next, data) => Events.Add($"OnError {code} {next} {data}");
            Control.OnDataReceived += (source, type, data) => Events.Add($"OnDataReceived {source} {type} {data}");
            Control.OnStatusChanged += (code, text) => Events.Add($"OnStatusChanged {code}");
            Control.OnMessageReceived += (type, id) => Events.Add($"OnMessageReceived {type} {id}");
        }
    }

    // Each test has its own exchange: its name, port 7000.
    static Caller LoggedIn(string user, [CallerMemberName] string host = "")
    {
        var caller = new Caller();
        Assert.Equal(0, caller.Control.Connect(host, 7000, "", 0));
        Assert.Equal(0, caller.Control.Login(user, "pw"));
        caller.Events.Clear();
        return caller;
    }

    static void Send(dxapi control, string type, params string[] fields)
    {
        Assert.Equal(0, control.InitMessage(type));
        for (int i = 0; i < fields.Length; i += 2) Assert.Equal(0, control.SetField(type, fields[i], fields[i + 1]));
        Assert.Equal(0, control.SendMessage(type));
    }

    static string Today(int days = 0) => DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");

    [Fact]
    public void Connect()
    {
        var a = new Caller();
        Assert.Equal(0, a.Control.Connect("Connect", 7000, "conf", 1));
        Assert.Equal(new[] { "OnConnection 0", "OnStatusChanged 1" }, a.Events);
    }

    [Fact]
    public void LogInWithConditions()
    {
        var a = new Caller();
        a.Control.Connect(nameof(LogInWithConditions), 7000, "", 0);
        Assert.Equal(0, a.Control.AddLoginCondition("order", "desk", "=", "fx"));
        Assert.Equal(0, a.Control.Login("alice", "any"));
        Assert.Equal("OnStatusChanged 2", a.Events.Last());
        var b = LoggedIn("bob");
        Send(b.Control, "order", "desk", "bonds");
        Send(b.Control, "order", "desk", "fx");
        Assert.Equal("OnMessageReceived order 2", a.Events.Last());
        Assert.DoesNotContain("OnMessageReceived order 1", a.Events);
    }

    [Fact]
    public void SendMessageToAll()
    {
        var a = LoggedIn("alice");
        var b = LoggedIn("bob");
        Send(a.Control, "order", "desk", "fx");
        Send(a.Control, "quote");
        Assert.Equal(new[] { "OnMessageReceived order 1", "OnMessageReceived quote 2" }, b.Events);
        Assert.Equal(b.Events, a.Events);
    }

    [Fact]
    public void SendMessageToOneAddress()
    {
        var a = LoggedIn("alice");
        var b = LoggedIn("bob");
        var c = LoggedIn("carol");
        a.Control.InitMessage("order");
        a.Control.SetField("order", "desk", "fx");
        a.Control.SetField("order", "amount", "100");
        a.Control.SetField("order", "desk", "bonds");
        Assert.Equal(0, a.Control.SendMessageTo("bob"));
        Assert.Equal(new[] { "OnDataReceived alice order desk=bonds\namount=100" }, b.Events);
        Assert.Empty(c.Events);
        Assert.Empty(a.Events);
    }

    [Fact]
    public void ReadReceivedMessage()
    {
        var a = LoggedIn("alice");
        var b = LoggedIn("bob");
        Send(a.Control, "order", "desk", "fx", "amount", "100");
        Assert.Equal(0, b.Control.TakeMessage("order", "1"));
        var names = new List<string>();
        for (var name = (string)b.Control.GetNextFieldName(""); name != ""; name = (string)b.Control.GetNextFieldName(name)) names.Add(name);
        Assert.Equal(new[] { "desk", "amount" }, names);
        Assert.Equal("100", b.Control.GetField("amount"));
        Assert.Null(b.Control.GetField("price"));
        Assert.Equal(true, b.Control.IsDefined("desk"));
        Assert.Equal(false, b.Control.IsDefined("price"));
        Assert.Equal("", b.Control.GetNextFieldName("price"));
    }

    [Fact]
    public void AcknowledgeMessage()
    {
        var a = LoggedIn("alice");
        var b = LoggedIn("bob");
        Send(a.Control, "order");
        Assert.Equal(0, b.Control.FinishMessageProcess("order", "1"));
        Assert.Equal(DxapiControl.NotPending, b.Control.TakeMessage("order", "1"));
        Assert.Equal(0, a.Control.TakeMessage("order", "1"));
    }

    [Fact]
    public void ResumeAfterLastAcknowledged()
    {
        var a = LoggedIn("alice");
        var b = LoggedIn("bob");
        Send(a.Control, "order", "desk", "fx");
        Send(a.Control, "order", "desk", "bonds");
        Send(a.Control, "order", "desk", "fx");
        b.Control.FinishMessageProcess("order", "1");
        b.Control.FinishMessageProcess("order", "2");
        b.Control.FinishMessageProcess("order", "3");
        b.Control.AddLoginCondition("order", "desk", "=", "fx");
        b.Events.Clear();
        Assert.Equal(0, b.Control.LastAcknowledgedMessage(Today(1), "0"));
        Assert.Empty(b.Events);
        Assert.Equal(0, b.Control.LastAcknowledgedMessage(Today(), "1"));
        Assert.Equal(new[] { "OnMessageReceived order 3" }, b.Events);
        Assert.Equal(0, b.Control.TakeMessage("order", "3"));
    }

    [Fact]
    public void Logout()
    {
        var a = LoggedIn("alice");
        var b = LoggedIn("bob");
        Assert.Equal(0, b.Control.Logout());
        Assert.Equal(new[] { "OnDisconnection 0", "OnStatusChanged 0" }, b.Events);
        Send(a.Control, "order");
        Assert.Equal(DxapiControl.UnknownAddress, a.Control.SendMessageTo("bob"));
        Assert.Equal(2, b.Events.Count);
        Assert.Equal(0, b.Control.Connect(nameof(Logout), 7000, "", 0));
    }

    [Fact]
    public void IdentifyControl()
    {
        dxapi control = new DxapiControl();
        var version = (string)control.GetVersion();
        Assert.Matches(@"^\d+\.\d+\.\d+\.\d+$", version);
#if DEBUG
        Assert.Equal("Debug", control.GetCompilationType());
#else
        Assert.Equal("Release", control.GetCompilationType());
#endif
        var output = new StringWriter();
        var stdout = Console.Out;
        Console.SetOut(output);
        try { control.AboutBox(); } finally { Console.SetOut(stdout); }
        Assert.Contains($"{version} {control.GetCompilationType()}", output.ToString());
    }

    [Fact]
    public void HookAndUnhookHandlers()
    {
        dxapi control = new DxapiControl();
        var codes = new List<int>();
        _DdxapiEvents_OnConnectionEventHandler handler = codes.Add;
        control.OnConnection += handler;
        control.Connect(nameof(HookAndUnhookHandlers), 7000, "", 0);
        control.OnConnection -= handler;
        control.Connect(nameof(HookAndUnhookHandlers), 7000, "", 0);
        Assert.Equal(new[] { 0 }, codes);
    }

    [Fact]
    public void UnhookLeavesOtherHandlers()
    {
        dxapi control = new DxapiControl();
        var seen = new List<string>();
        _DdxapiEvents_OnStatusChangedEventHandler first = (code, text) => seen.Add($"first {code}"), second = (code, text) => seen.Add($"second {code}");
        _DdxapiEvents_OnErrorEventHandler error = (code, text, next, data) => seen.Add($"error {code}");
        control.OnError += error;
        control.OnStatusChanged += first;
        control.OnStatusChanged += second;
        control.OnStatusChanged -= second;
        control.Connect(nameof(UnhookLeavesOtherHandlers), 7000, "", 0);
        control.Login("", "");
        Assert.Equal(new[] { "first 1", $"error {DxapiControl.BadUsername}" }, seen);
    }

    [Fact]
    public void ThrowingHandlerDoesNotReachCaller()
    {
        dxapi control = new DxapiControl();
        var codes = new List<int>();
        control.OnConnection += code => throw new InvalidOperationException();
        control.OnConnection += codes.Add;
        Assert.Equal(0, control.Connect(nameof(ThrowingHandlerDoesNotReachCaller), 7000, "", 0));
        Assert.Equal(new[] { 0 }, codes);
    }

    [Fact]
    public void ConditionsEqualAndNotEqual()
    {
        var a = LoggedIn("alice");
        var b = LoggedIn("bob");
        b.Control.AddLoginCondition("order", "desk", "=", "fx");
        b.Control.AddLoginCondition("order", "side", "<>", "sell");
        Send(a.Control, "order", "desk", "fx", "side", "buy");
        Send(a.Control, "order", "desk", "fx", "side", "sell");
        Send(a.Control, "order", "desk", "bonds", "side", "buy");
        Send(a.Control, "order", "desk", "fx");
        Send(a.Control, "order", "side", "buy");
        Send(a.Control, "quote", "desk", "bonds");
        Assert.Equal(new[] { "OnMessageReceived order 1", "OnMessageReceived order 4", "OnMessageReceived quote 6" }, b.Events);
    }

    static void Fails(Caller caller, int code, Func<dxapi, object> call, string next = "0 ")
    {
        caller.Events.Clear();
        Assert.Equal(code, call(caller.Control));
        Assert.Equal($"OnError {code} {next}", caller.Events[0]);
    }

    [Fact]
    public void ConnectFailures()
    {
        var a = new Caller();
        Fails(a, DxapiControl.BadHost, c => c.Connect("", 7000, "", 0));
        Assert.Equal($"OnConnection {DxapiControl.BadHost}", a.Events.Last());
        Fails(a, DxapiControl.BadPort, c => c.Connect(nameof(ConnectFailures), 0, "", 0));
        Fails(a, DxapiControl.BadPort, c => c.Connect(nameof(ConnectFailures), 65536, "", 0));
        Assert.Equal(0, a.Control.Connect(nameof(ConnectFailures), 65535, "", 0));
        Fails(a, DxapiControl.AlreadyConnected, c => c.Connect(nameof(ConnectFailures), 65535, "", 0));
    }

    [Fact]
    public void MissingConnectionOrLoginFailures()
    {
        var a = new Caller();
        Fails(a, DxapiControl.NotConnected, c => c.Login("alice", ""), "1 Connect");
        Fails(a, DxapiControl.NotConnected, c => c.AddLoginCondition("order", "desk", "=", "fx"), "1 Connect");
        a.Control.Connect(nameof(MissingConnectionOrLoginFailures), 7000, "", 0);
        a.Control.InitMessage("order");
        Fails(a, DxapiControl.NotLoggedIn, c => c.SendMessage("order"), "2 Login");
        Fails(a, DxapiControl.NotLoggedIn, c => c.SendMessageTo("bob"), "2 Login");
        Fails(a, DxapiControl.NotLoggedIn, c => c.LastAcknowledgedMessage(Today(), "0"), "2 Login");
        Fails(a, DxapiControl.NotLoggedIn, c => c.Logout(), "2 Login");
    }

    [Fact]
    public void ArgumentFailures()
    {
        var a = LoggedIn("alice");
        Fails(a, DxapiControl.NotInitialised, c => c.SendMessageTo("alice"));
        Fails(a, DxapiControl.BadUsername, c => c.Login("", "pw"));
        Fails(a, DxapiControl.BadOperation, c => c.AddLoginCondition("order", "desk", ">", "fx"));
        Fails(a, DxapiControl.BadMessageType, c => c.InitMessage(""));
        Fails(a, DxapiControl.NotInitialised, c => c.SetField("order", "desk", "fx"));
        Fails(a, DxapiControl.NotInitialised, c => c.SendMessage("order"));
        a.Control.InitMessage("order");
        Fails(a, DxapiControl.BadFieldName, c => c.SetField("order", "", "fx"));
        Fails(a, DxapiControl.UnknownAddress, c => c.SendMessageTo("bob"));
        Fails(a, DxapiControl.NotPending, c => c.TakeMessage("order", "1"));
        Fails(a, DxapiControl.NotPending, c => c.FinishMessageProcess("order", "1"));
        Fails(a, DxapiControl.BadDate, c => c.LastAcknowledgedMessage("15/12/2026", "0"));
        Fails(a, DxapiControl.BadMessageId, c => c.LastAcknowledgedMessage(Today(), "x"));
    }
}
