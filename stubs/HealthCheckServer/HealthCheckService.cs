// Stand-in for the HealthCheck.Domain web service (the server side of VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain),
// which can't be had. It answers every operation of the client's contract over SOAP and keeps in memory, each subject
// apart, what its writes send: reference bindings, OM outages (AddOMNewOutage numbers them), switch operations
// (AddSwitchOperation numbers them; DeleteSwitchOperation takes that number as text), application settings (read as
// "name=value"), alerts, and the accounts with the tokens their sign-ins issue. A read answers only from its own subject;
// reads of anything else answer empty, and other writes are taken without being kept.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using VellaNia.Exposer.VellaniaServRef;

namespace HealthCheckServer
{
    /// <summary>Takes any message of the contract; the operation is read from the action.</summary>
    [ServiceContract(Name = "IHealthCheckDomain", Namespace = HealthCheckService.Ns)]
    public interface IHealthCheckDomainHost
    {
        [OperationContract(Action = "*", ReplyAction = "*")]
        Message Process(Message request);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single,
        AddressFilterMode = AddressFilterMode.Any)]
    public class HealthCheckService : IHealthCheckDomainHost
    {
        public const string Ns = "http://tempuri.org/";
        static readonly string[] Reads = { "Get", "Is", "Check", "Ping", "Search", "Customer", "Download", "Security" };
        static readonly string[] Removes = { "Delete", "Remove", "Clear", "Revert", "Reject", "UserAlertUnsubscribe" };

        readonly Dictionary<string, string> passwords = new Dictionary<string, string>();
        readonly HashSet<string> locked = new HashSet<string>();
        readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        readonly List<ReferenceBinding> bindings = new List<ReferenceBinding>();
        readonly Dictionary<int, Outage> outages = new Dictionary<int, Outage>();
        readonly Dictionary<string, List<SwitchOrder>> switchOperations = new Dictionary<string, List<SwitchOrder>>();
        readonly Dictionary<string, string> settings = new Dictionary<string, string>();
        readonly List<Alert> alerts = new List<Alert>();
        int lastId;

        /// <summary>Opens the service on the address (http://host:port/path) over BasicHttpBinding.</summary>
        public static ServiceHost Start(HealthCheckService service, Uri address)
        {
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(IHealthCheckDomainHost), new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, address);
            host.Open();
            return host;
        }

        /// <summary>An account DoLogin, IsValidUser and CheckUser accept.</summary>
        public void AddAccount(string username, string password)
        {
            passwords[username] = password;
        }

        public Message Process(Message request)
        {
            string action = request.Headers.Action;
            string op = action.Substring(action.LastIndexOf('/') + 1);
            MethodInfo m = typeof(IHealthCheckDomain).GetMethod(op);
            if (m == null)
                return Fault(request, "Unknown operation " + op);
            ParameterInfo[] ps = m.GetParameters();
            var args = new object[ps.Length];
            using (XmlDictionaryReader r = request.GetReaderAtBodyContents())
            {
                r.ReadStartElement(op, Ns);
                for (int i = 0; i < ps.Length; i++)
                {
                    r.MoveToContent();
                    if (r.IsStartElement(ps[i].Name, Ns))
                        args[i] = new DataContractSerializer(ps[i].ParameterType, ps[i].Name, Ns).ReadObject(r);
                }
            }
            object result;
            try { result = Invoke(op, args, m.ReturnType); }
            catch (Exception ex) { return Fault(request, ex.Message); }
            return Message.CreateMessage(request.Version, action + "Response", new Result(op, m.ReturnType, result));
        }

        object Invoke(string op, object[] args, Type ret)
        {
            switch (op)
            {
                case "DoLogin":
                case "IsValidUser":
                    string pw, user = (string)args[0];
                    if (!passwords.TryGetValue(user, out pw) || pw != (string)args[1] || locked.Contains(user))
                        return null;
                    var signedIn = new SignedIn { Token = Guid.NewGuid().ToString("N") };
                    tokens[signedIn.Token] = user;
                    return signedIn;
                case "CheckUser":
                    return passwords.ContainsKey((string)args[0]) ? new User() : null;
                case "SetUserLock":
                    if (!passwords.ContainsKey((string)args[0])) throw new ArgumentException("No user " + args[0]);
                    if ((bool)args[1]) locked.Add((string)args[0]); else locked.Remove((string)args[0]);
                    return null;
                case "IsTokenValid":
                    return args[0] != null && tokens.ContainsKey((string)args[0]);
                case "GetUserFromToken":
                    return args[0] != null && tokens.ContainsKey((string)args[0]) ? new User() : null;
                case "SaveReferenceBindings":
                    bindings.AddRange((List<ReferenceBinding>)args[0] ?? new List<ReferenceBinding>());
                    return null;
                case "DeleteReferenceBindings":
                    foreach (ReferenceBinding b in (List<ReferenceBinding>)args[0] ?? new List<ReferenceBinding>())
                    {
                        int at = bindings.FindIndex(x => Xml(x) == Xml(b));
                        if (at >= 0) bindings.RemoveAt(at);
                    }
                    return null;
                case "GetReferenceBindings":
                    return bindings.ToList();
                case "AddOMNewOutage":
                    outages[++lastId] = (Outage)args[1];
                    return lastId;
                case "GetOMOutageForID":
                    Outage outage;
                    return outages.TryGetValue((int)args[1], out outage) ? outage : null;
                case "DeleteOutage":
                    return outages.Remove(outages.FirstOrDefault(x => Xml(x.Value) == Xml(args[0])).Key);
                case "GetOMAllOutages":
                case "GetOmOutagesAndFuturePlanned":
                    return outages.Values.ToList();
                case "GetCurrentOutages":
                case "GetNumberOfOutages":
                    return outages.Count;
                case "AddSwitchOperation":
                    switchOperations[(++lastId).ToString()] = (List<SwitchOrder>)args[0] ?? new List<SwitchOrder>();
                    return lastId;
                case "DeleteSwitchOperation":
                    switchOperations.Remove((string)args[0] ?? "");
                    return null;
                case "GetPendingSwitchOperations":
                    return switchOperations.Values.SelectMany(x => x).ToList();
                case "AddUpdateApplicationSetting":
                    settings[(string)args[0]] = (string)args[1];
                    return null;
                case "GetAppSettings":
                    return settings.Select(x => x.Key + "=" + x.Value).ToList();
                case "UpdateAlert":
                    alerts.RemoveAll(x => Xml(x) == Xml(args[0]));
                    alerts.Add((Alert)args[0]);
                    return null;
                case "GetAllAlerts":
                case "GetAllAlertsForApplication":
                    return alerts.ToList();
            }
            // Nothing else is kept: a read or a delete answers empty (false, 0, no items); another write is taken
            // (true) and answers with what it was sent where that is of the type it returns.
            bool taken = !Reads.Any(op.StartsWith) && !Removes.Any(op.StartsWith);
            if (ret == typeof(void)) return null;
            if (ret == typeof(bool)) return taken;
            object sent = taken ? args.FirstOrDefault(ret.IsInstanceOfType) : null;
            if (sent != null) return sent;
            if (ret == typeof(string)) return "";
            return ret.IsValueType || typeof(IEnumerable).IsAssignableFrom(ret) ? Activator.CreateInstance(ret) : null;
        }

        static string Xml(object o)
        {
            if (o == null) return "";
            var sw = new StringWriter();
            using (var w = XmlWriter.Create(sw)) new DataContractSerializer(o.GetType()).WriteObject(w, o);
            return sw.ToString();
        }

        static Message Fault(Message request, string reason)
        {
            return Message.CreateMessage(request.Version, MessageFault.CreateFault(FaultCode.CreateSenderFaultCode(null), reason), null);
        }

        /// <summary>The User a sign-in answers with, carrying the token it issued (the client's User has no members and drops it).</summary>
        [DataContract(Name = "User", Namespace = "http://schemas.datacontract.org/2004/07/HealthCheck.Domain.Common")]
        class SignedIn
        {
            [DataMember] public string Token;
        }

        /// <summary>Writes XResponse/XResult as the client's DataContractSerializer reads it.</summary>
        class Result : BodyWriter
        {
            readonly string op; readonly Type type; readonly object value;

            public Result(string op, Type type, object value) : base(true)
            {
                this.op = op; this.type = type; this.value = value;
            }

            protected override void OnWriteBodyContents(XmlDictionaryWriter w)
            {
                w.WriteStartElement(op + "Response", Ns);
                if (type != typeof(void))
                    new DataContractSerializer(value is SignedIn ? typeof(SignedIn) : type, op + "Result", Ns).WriteObject(w, value);
                w.WriteEndElement();
            }
        }
    }
}
