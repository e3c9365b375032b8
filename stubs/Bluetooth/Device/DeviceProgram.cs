// Stands for the remote Bluetooth devices in range: listens on the device file's host at the port of every
// service in the device file (the file given as argument, else the one STANDIN_BLUETOOTH names)
// and serves each connection until the client closes it.
namespace StandIn.Bluetooth
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;

    /// <summary>
    /// The stand-in device program.
    /// </summary>
    public static class DeviceProgram
    {
        /// <summary>
        /// Connection handlers by service class id. A service class that speaks a protocol (such
        /// as OBEX File Transfer) gets an entry here; connections to any other service are only
        /// kept open until the client closes them.
        /// </summary>
        public static readonly Dictionary<Guid, Action<ServiceRecord, NetworkStream>> Handlers =
            new Dictionary<Guid, Action<ServiceRecord, NetworkStream>>
            {
                { ObexFileTransferServer.ServiceClassId, ObexFileTransferServer.Serve },
            };

        static int Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable(DeviceFile.Setting);
            if (string.IsNullOrEmpty(path))
            {
                Console.Error.WriteLine("Usage: StandIn.Bluetooth.Device.exe <device file> (or set " + DeviceFile.Setting + ")");
                return 1;
            }

            Start(path);
            Console.WriteLine("Serving until stopped (Ctrl+C).");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// Starts listening on the port of every service of the device file.
        /// </summary>
        /// <returns>The listeners, for the caller to stop.</returns>
        public static List<TcpListener> Start(string path)
        {
            List<TcpListener> listeners = new List<TcpListener>();
            IPAddress host = DeviceFile.LoadHost(path);
            foreach (DeviceRecord device in DeviceFile.Load(path))
            {
                foreach (ServiceRecord service in device.Services)
                {
                    TcpListener listener = new TcpListener(host, service.Port);
                    listener.Start();
                    listeners.Add(listener);
                    Console.WriteLine("{0} / {1}: {2}:{3}", device.Name, service.Name, host, service.Port);

                    ServiceRecord served = service;
                    Thread acceptor = new Thread(() => Accept(listener, served));
                    acceptor.IsBackground = true;
                    acceptor.Start();
                }
            }
            return listeners;
        }

        /// <summary>
        /// Accepts the connections of one service until its listener stops.
        /// </summary>
        private static void Accept(TcpListener listener, ServiceRecord service)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;// listener stopped
                }

                Thread worker = new Thread(() => Serve(service, client));
                worker.IsBackground = true;
                worker.Start();
            }
        }

        /// <summary>
        /// Serves one connection: the handler of the service's class when there is one, else the
        /// connection is kept open until the client closes it.
        /// </summary>
        private static void Serve(ServiceRecord service, TcpClient client)
        {
            Console.WriteLine("{0}: connected", service.Name);
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    Action<ServiceRecord, NetworkStream> handler;
                    if (Handlers.TryGetValue(service.ServiceClassId, out handler))
                        handler(service, stream);
                    else
                        while (stream.Read(new byte[4096], 0, 4096) > 0) { }
                }
                catch (IOException)
                {
                    // the client dropped the connection
                }
            }
            Console.WriteLine("{0}: disconnected", service.Name);
        }
    }
}
