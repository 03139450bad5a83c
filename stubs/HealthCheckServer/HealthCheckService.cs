// Stand-in for the HealthCheck.Domain web service (the server side of VellaNia.Exposer.VellaniaServRef.IHealthCheckDomain),
// which can't be had. It answers every operation of the client's contract over SOAP and keeps what it is sent in memory:
// writes store their arguments, deletes remove equal ones, reads return what is stored of the type asked for.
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

        readonly Dictionary<Type, List<object>> store = new Dictionary<Type, List<object>>();
        readonly Dictionary<string, string> passwords = new Dictionary<string, string>();
        readonly HashSet<string> locked = new HashSet<string>();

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
            try { result = Invoke(op, ps, args, m.ReturnType); }
            catch (Exception ex) { return Fault(request, ex.Message); }
            return Message.CreateMessage(request.Version, action + "Response", new Result(op, m.ReturnType, result));
        }

        object Invoke(string op, ParameterInfo[] ps, object[] args, Type ret)
        {
            switch (op)
            {
                case "DoLogin":
                case "IsValidUser":
                    string pw;
                    return passwords.TryGetValue((string)args[0], out pw) && pw == (string)args[1] && !locked.Contains((string)args[0]) ? new User() : null;
                case "CheckUser":
                    return passwords.ContainsKey((string)args[0]) ? new User() : null;
                case "SetUserLock":
                    if (!passwords.ContainsKey((string)args[0])) throw new ArgumentException("No user " + args[0]);
                    if ((bool)args[1]) locked.Add((string)args[0]); else locked.Remove((string)args[0]);
                    return null;
            }
            // The caller's own User (usr, loggedIn) says who asks; it is not data.
            var items = new List<object>();
            for (int i = 0; i < ps.Length; i++)
                if (args[i] != null && ps[i].Name != "usr" && ps[i].Name != "loggedIn")
                    items.AddRange(args[i] is IList && !args[i].GetType().IsArray ? ((IList)args[i]).Cast<object>() : new[] { args[i] });
            int changed = 0;
            if (Removes.Any(op.StartsWith))
                foreach (object item in items)
                {
                    List<object> list = Items(item.GetType());
                    int at = list.FindIndex(x => Xml(x) == Xml(item));
                    if (at >= 0) { list.RemoveAt(at); changed++; }
                }
            else if (!Reads.Any(op.StartsWith))
                foreach (object item in items) { Items(item.GetType()).Add(item); changed++; }
            else
                changed = items.Count(item => Items(item.GetType()).Any(x => Xml(x) == Xml(item)));
            return Answer(ret, changed, items);
        }

        object Answer(Type ret, int changed, List<object> items)
        {
            if (ret == typeof(void)) return null;
            if (ret == typeof(bool)) return changed > 0;
            if (ret == typeof(int) || ret == typeof(int?))
                return items.Count > 0 ? Items(items[0].GetType()).Count : changed;
            if (ret == typeof(string)) return string.Join(",", Items(typeof(string)));
            if (ret.IsGenericType && ret.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(ret);
                foreach (object x in Items(ret.GetGenericArguments()[0])) list.Add(x);
                return list;
            }
            if (ret.IsGenericType && ret.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                var merged = (IDictionary)Activator.CreateInstance(ret);
                foreach (IDictionary d in Items(ret)) foreach (DictionaryEntry e in d) merged[e.Key] = e.Value;
                return merged;
            }
            // One value (a record, a date, a number): the latest stored.
            List<object> stored = Items(ret);
            return stored.Count > 0 ? stored[stored.Count - 1] : (ret.IsValueType ? Activator.CreateInstance(ret) : null);
        }

        List<object> Items(Type t)
        {
            List<object> list;
            if (!store.TryGetValue(t, out list)) store[t] = list = new List<object>();
            return list;
        }

        static string Xml(object o)
        {
            var sw = new StringWriter();
            using (var w = XmlWriter.Create(sw)) new DataContractSerializer(o.GetType()).WriteObject(w, o);
            return sw.ToString();
        }

        static Message Fault(Message request, string reason)
        {
            return Message.CreateMessage(request.Version, MessageFault.CreateFault(FaultCode.CreateSenderFaultCode(null), reason), null);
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
                    new DataContractSerializer(type, op + "Result", Ns).WriteObject(w, value);
                w.WriteEndElement();
            }
        }
    }
}
