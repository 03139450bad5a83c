// Stand-in for the HealthCheck.Domain web service: a console program that hosts HealthCheckService on the address the
// client's endpoint setting names (app.config of 014, "BasicHttpBinding_IHealthCheckDomain").
//   HealthCheckServer.exe [--user name:password]... [--demo]
// --demo calls a few operations through HealthCheckDomainClient (sync, Begin/End, XAsync) and exits.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ServiceModel.Configuration;
using System.Threading;
using VellaNia.Exposer;
using VellaNia.Exposer.VellaniaServRef;

namespace HealthCheckServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            var service = new HealthCheckService();
            bool demo = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--demo") demo = true;
                else if (args[i] == "--user" && i + 1 < args.Length)
                {
                    string[] up = args[++i].Split(new[] { ':' }, 2);
                    service.AddAccount(up[0], up.Length > 1 ? up[1] : "");
                }
            }
            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            Uri address = client.Endpoints[0].Address;
            using (var host = HealthCheckService.Start(service, address))
            {
                Console.WriteLine("HealthCheck stand-in listening on " + address);
                if (demo)
                    return Demo(args);
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }

        static int Demo(string[] args)
        {
            var client = new HealthCheckDomainClient();
            VellaNiaSettings.User = client.DoLogin("demo", "demo");
            Console.WriteLine("sync DoLogin(demo, demo): " + (VellaNiaSettings.User != null ? "logged in" : "refused (start with --user demo:demo)"));
            User usr = VellaNiaSettings.User;

            client.SaveReferenceBindings(new List<ReferenceBinding> { new ReferenceBinding(), new ReferenceBinding() }, usr);
            Console.WriteLine("sync SaveReferenceBindings(2), GetReferenceBindings: " + client.GetReferenceBindings(usr).Count);

            IAsyncResult ar = client.BeginAddSwitchOperation(new List<SwitchOrder> { new SwitchOrder() }, usr, null, null);
            Console.WriteLine("Begin/End AddSwitchOperation: " + client.EndAddSwitchOperation(ar));

            var done = new ManualResetEvent(false);
            client.GetPendingSwitchOperationsCompleted += (s, e) =>
            {
                Console.WriteLine("GetPendingSwitchOperationsAsync -> Completed: " + (e.Error != null ? e.Error.Message : e.Result.Count + " pending"));
                done.Set();
            };
            client.GetPendingSwitchOperationsAsync(usr);
            done.WaitOne(30000);
            client.Close();
            return 0;
        }
    }
}
