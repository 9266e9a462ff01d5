using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using daldania;
using daldania.Views;
using Xunit;

namespace daldania.Tests
{
    /// <summary>
    /// Starts the stand-in data capture service on a free loopback port and logs alice in.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        public readonly string Server;
        private readonly DataCaptureServer.Server server;

        public ServiceFixture()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new DataCaptureServer.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml"));
            server.Start(port);
            Server = "http://127.0.0.1:" + port;
            ApplicationController.Register(Navigation);
        }

        public readonly RecordingWorkflow Navigation = new RecordingWorkflow();

        public void Dispose()
        {
            server.Stop();
        }
    }

    /// <summary>
    /// Records where the program navigates instead of opening the views.
    /// </summary>
    public class RecordingWorkflow : INavigationWorkflow
    {
        public readonly List<string> Views = new List<string>();

        public void NavigateTo(string uri, object argument)
        {
            Views.Add(uri);
        }
    }

    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture> { }
}
