/*
 * Runs the generated WCF client against an in-process HealthCheckService hosted on a loopback HTTP
 * address. Each test starts its own host through Open, makes calls as a client would, and closes
 * the host at the end; what the reads return depends on what the same test stored before.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using HealthCheckServer;
using VellaNia.Exposer.VellaniaServRef;
using Xunit;

namespace RENVAREN.Tests
{
    using User = VellaNia.Exposer.VellaniaServRef.User;   // not the RENVAREN.User namespace

    public class ServiceClientTests
    {
        /// <summary>
        /// A TcpListener on port 0 gets a free loopback port from the operating system, and is
        /// stopped so the service host can bind that port; the client then uses a BasicHttpBinding
        /// to the same address.
        /// </summary>
        static HealthCheckDomainClient Open(HealthCheckService service, out ServiceHost host)
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var address = new Uri("http://127.0.0.1:" + port + "/HealthCheckDomain.svc");
            host = HealthCheckService.Start(service, address);
            return new HealthCheckDomainClient(new BasicHttpBinding(), new EndpointAddress(address));
        }

        [Fact]
        public void SyncLoginAcceptsTheAccountAndRefusesWrongOrLocked()
        {
            var service = new HealthCheckService();
            service.AddAccount("ops", "pw");
            var client = Open(service, out ServiceHost host);
            // A good sign-in returns a User and a wrong password returns null; after SetUserLock
            // the right password also returns null, and locking an unknown account comes back as a
            // FaultException.
            User usr = client.DoLogin("ops", "pw");
            Assert.NotNull(usr);
            Assert.Null(client.DoLogin("ops", "wrong"));
            client.SetUserLock("ops", true, usr);
            Assert.Null(client.DoLogin("ops", "pw"));
            Assert.Throws<FaultException>(() => client.SetUserLock("nobody", true, usr));
            host.Close();
        }

        [Fact]
        public void AsyncCallRaisesItsCompletedEventWithWhatWasSaved()
        {
            var client = Open(new HealthCheckService(), out ServiceHost host);
            // Two bindings saved and one deleted leave one, which the asynchronous read reports
            // through its Completed event within the 30 s wait.
            client.SaveReferenceBindings(new List<ReferenceBinding> { new ReferenceBinding(), new ReferenceBinding() }, new User());
            client.DeleteReferenceBindings(new List<ReferenceBinding> { new ReferenceBinding() }, new User());
            var done = new ManualResetEvent(false);
            GetReferenceBindingsCompletedEventArgs args = null;
            client.GetReferenceBindingsCompleted += (s, e) => { args = e; done.Set(); };
            client.GetReferenceBindingsAsync(new User());
            Assert.True(done.WaitOne(30000));
            Assert.Null(args.Error);
            Assert.Single(args.Result);
            host.Close();
        }

        [Fact]
        public void ReadsAnswerFromWhatTheirOwnSubjectStored()
        {
            var service = new HealthCheckService();
            service.AddAccount("ops", "pw");
            var client = Open(service, out ServiceHost host);
            User usr = client.DoLogin("ops", "pw");
            client.AddUpdateApplicationSetting("tok-123", "on", usr);
            int? outage = client.AddOMNewOutage(usr, new Outage(), new List<int>(), "ops@example.org");
            int so = client.AddSwitchOperation(new List<SwitchOrder> { new SwitchOrder() }, usr);
            Assert.Equal(new List<string> { "tok-123=on" }, client.GetAppSettings(usr));
            Assert.Equal(1, client.GetCurrentOutages(usr));
            Assert.NotNull(client.GetOMOutageForID(usr, outage.Value));
            // An ID that matches no stored outage returns null rather than another outage.
            Assert.Null(client.GetOMOutageForID(usr, outage.Value + 999));   // an id picks its item or nothing
            client.DeleteSwitchOperation(so.ToString(), usr);
            Assert.Empty(client.GetPendingSwitchOperations(usr));
            // A setting's value is not a token issued at sign-in, so IsTokenValid refuses it.
            Assert.False(client.IsTokenValid("tok-123"));   // a setting's text is no token a sign-in issued
            host.Close();
        }
    }
}
