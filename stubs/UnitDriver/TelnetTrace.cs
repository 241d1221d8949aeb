// Stand-in for the unit driver SDK's telnet trace (its diagnostic server), which is not here: a TCP server on
// 127.0.0.1 that sends each trace line of the driver to every connected client.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

internal partial class Module1
{
    private static readonly List<TcpClient> telnetClients = new List<TcpClient>();

    /// <summary>
    /// Starts the diagnostic server on the port of the config, listened to by a new telnet trace parser
    /// </summary>
    internal static unsafe TelnetTraceParser* CreateTelnetTraceParser(TTelnetServerConfig* serverConfig)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, serverConfig->port);
        listener.Start();
        new Thread(() => AcceptTelnetClients(listener)) { IsBackground = true, Name = "Telnet trace" }.Start();

        TelnetTraceParser* parser = (TelnetTraceParser*)NativeMemory.AllocZeroed((nuint)sizeof(TelnetTraceParser));
        ((TDiagnosticListener*)parser)->server = (TDiagnosticServer*)GCHandle.ToIntPtr(GCHandle.Alloc(listener));
        return parser;
    }

    internal static unsafe void StopDiagnosticServer(TDiagnosticServer* server)
    {
        GCHandle listener = GCHandle.FromIntPtr((nint)server);
        ((TcpListener)listener.Target).Stop();
        listener.Free();
        lock (telnetClients)
        {
            telnetClients.ForEach(client => client.Dispose());
            telnetClients.Clear();
        }
    }

    /// <summary>
    /// Sends the line to every telnet client; a client that is gone is dropped
    /// </summary>
    internal static void WriteTraceLine(string line)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
        lock (telnetClients)
        {
            telnetClients.RemoveAll(client => !TrySend(client, bytes));
        }
    }

    private static void AcceptTelnetClients(TcpListener listener)
    {
        try
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                lock (telnetClients)
                {
                    // Greets the client: every trace line after this one reaches it
                    if (TrySend(client, Encoding.ASCII.GetBytes("Unit driver trace\r\n")))
                    {
                        telnetClients.Add(client);
                    }
                }
            }
        }
        catch (ObjectDisposedException)
        {
        }
        catch (SocketException)
        {
        }
    }

    private static bool TrySend(TcpClient client, byte[] bytes)
    {
        try
        {
            client.GetStream().Write(bytes, 0, bytes.Length);
            return true;
        }
        catch (Exception)
        {
            client.Dispose();
            return false;
        }
    }
}
