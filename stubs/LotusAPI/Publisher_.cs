// Stand-in for LotusAPI's live-data publisher (outside library): listens on 127.0.0.1 at a
// port the system picks and, rate times a second, sends "topic json" as one line to every
// connected client.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace LotusAPI
{
    public class Publisher_<T> : IDisposable
    {
        readonly string _name;
        readonly string _topic;
        readonly int _rate;
        readonly List<TcpClient> _clients = new List<TcpClient>();
        Func<T> _action;
        TcpListener _listener;
        Thread _thread;
        volatile bool _running;

        public Publisher_(string name, string topic, int rate)
        {
            _name = name;
            _topic = topic;
            _rate = rate;
        }

        public int Port { get; private set; }

        public void SetPublishAction(Func<T> action) => _action = action;

        public void Start()
        {
            _listener = new TcpListener(IPAddress.Loopback, 0);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            _running = true;
            _thread = new Thread(Run) { IsBackground = true };
            _thread.Start();
            Logger.Info($"Publisher {_name}/{_topic} started on port {Port}");
        }

        void Run()
        {
            while (_running)
            {
                while (_listener.Pending()) _clients.Add(_listener.AcceptTcpClient());
                if (_clients.Count > 0)
                {
                    var value = _action == null ? default(T) : _action();
                    var line = Encoding.UTF8.GetBytes(_topic + " " + JsonUtils.ToJson(value).ToToken().ToString(Formatting.None) + "\n");
                    foreach (var client in _clients.ToArray())
                    {
                        try { client.GetStream().Write(line, 0, line.Length); }
                        catch (Exception) { client.Close(); _clients.Remove(client); }
                    }
                }
                Thread.Sleep(1000 / System.Math.Max(1, _rate));
            }
        }

        public void Stop()
        {
            if (!_running) return;
            _running = false;
            _thread?.Join();
            _listener.Stop();
            foreach (var client in _clients) client.Close();
            _clients.Clear();
        }

        public void Dispose() => Stop();
    }
}
