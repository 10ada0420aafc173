// Drives dxapi controls as a caller would. Each line of standard input is NAME METHOD ARG..., split on white space,
// where "" stands for an empty string; METHOD is a member of _Ddxapi, called on the control named NAME.
using System.Globalization;
using dxapiLib;
using Stubs;

var controls = new Dictionary<string, dxapi>();
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    string name = words[0];
    if (!controls.TryGetValue(name, out var control))
    {
        controls[name] = control = new DxapiControl();
        control.OnConnection += code => Print(name, "OnConnection", code);
        control.OnDisconnection += (code, text) => Print(name, "OnDisconnection", code, text);
        control.OnError += (code, text, next, data) => Print(name, "OnError", code, text, next, data);
        control.OnDataReceived += (source, type, data) => Print(name, "OnDataReceived", source, type, data);
        control.OnStatusChanged += (code, text) => Print(name, "OnStatusChanged", code, text);
        control.OnMessageReceived += (type, id) => Print(name, "OnMessageReceived", type, id);
    }
    var method = words.Length > 1 ? typeof(_Ddxapi).GetMethod(words[1]) : null;
    var parameters = method?.GetParameters();
    var values = words.Skip(2).Select(a => a == "\"\"" ? "" : a).ToArray();
    if (method == null)
        Print(name, words.ElementAtOrDefault(1), "is not a member of _Ddxapi");
    else if (parameters.Length != values.Length)
        Print(name, method.Name, "takes", parameters.Length, "arguments, not", values.Length);
    else
        Print(name, method.Name, "->", method.Invoke(control,
            parameters.Select((p, i) => Convert.ChangeType(values[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray()) ?? "(null)");
}

static void Print(params object[] parts) => Console.WriteLine(string.Join(" ", parts));
