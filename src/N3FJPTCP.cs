/*
 * Runs a TCP server on port 1100 of every interface. A background thread accepts clients into a
 * shared list, and the event methods write one line of tagged text to each client. StartServer
 * must run before any event has a client to reach. Both sides lock the list.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ZalleDor
{
    // The TCP API: other programs connect on port 1100 and are sent the log's events.
    public static class N3FJPTCP
    {
        public const int Port = 1100;
        static TcpListener listener;
        static readonly List<TcpClient> clients = new List<TcpClient>();

        public static void StartServer()
        {
            // A second call is ignored, so the port is bound only once.
            if (listener != null) return;
            listener = new TcpListener(IPAddress.Any, Port);
            listener.Start();
            Thread acceptThread = new Thread(AcceptClients);
            // The thread is a background thread, so the endless accept loop does not keep the
            // process alive on exit.
            acceptThread.IsBackground = true;
            acceptThread.Start();
        }

        static void AcceptClients()
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                lock (clients) clients.Add(client);
            }
        }

        // Sends every connected client the dupe found for the call just tabbed out of.
        public static void CallTabDupeEvent(string call, string dupeText)
        {
            byte[] data = Encoding.ASCII.GetBytes("<CMD><CALLTABDUPEEVENT><CALL>" + call + "</CALL><DUPE>" + dupeText + "</DUPE></CMD>\r\n");
            lock (clients)
            {
                // Walking backwards lets RemoveAt drop a failed client without skipping the next
                // one.
                for (int i = clients.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        clients[i].GetStream().Write(data, 0, data.Length);
                    }
                    catch (Exception)
                    {
                        clients[i].Close();
                        clients.RemoveAt(i);
                    }
                }
            }
        }
    }
}
