using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LotusAPI;

namespace RobotController
{
    public partial class FormMain
    {
        /// <summary>
        /// The command server: accepts TCP clients on port and answers each ASCII line.
        /// GET_POSE gets the current pose, read as the buttons read it; any other line gets
        /// "ERROR unknown command". Both answers are framed by SendPoseStr. The loop ends when the
        /// form sets _should_stop.
        /// </summary>
        class CommandListener
        {
            public int port;
            public FormMain form;

            public void Listen()
            {
                var server = new TcpListener(IPAddress.Any, port);
                try
                {
                    server.Start();
                    Logger.Info("Command server listening on port " + port);
                    while (!form._should_stop)
                    {
                        if (!server.Pending())
                        {
                            Thread.Sleep(50);
                            continue;
                        }
                        var client = server.AcceptTcpClient();
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Command server: " + ex.Message);
                }
                finally
                {
                    server.Stop();
                }
            }

            void Serve(TcpClient client)
            {
                using (client)
                {
                    try
                    {
                        var ns = client.GetStream();
                        ns.ReadTimeout = 100;
                        var reader = new StreamReader(ns, Encoding.ASCII);
                        while (!form._should_stop)
                        {
                            string line;
                            try { line = reader.ReadLine(); }
                            catch (IOException) { continue; }
                            if (line == null) break;

                            if (line.Trim() == "GET_POSE")
                            {
                                form.SendPoseStr(ns, form.GetCurrentPose().ToString());
                            }
                            else
                            {
                                Logger.Error("Command server: unknown command '" + line + "'");
                                form.SendPoseStr(ns, "ERROR unknown command");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("Command server: " + ex.Message);
                    }
                }
            }
        }
    }
}
