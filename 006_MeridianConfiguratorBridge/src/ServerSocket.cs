/*
 * Runs a single-client TCP server that reads UTF-16 text messages ending in a <data_end>
 * terminator and hands each one to Notify subscribers. Start stops any previous sockets and queues
 * Listen on a pool thread, which binds, accepts one client, closes the listener and then loops
 * reading messages. ProcessCommand strips the terminator and raises ReceivedData on that same
 * thread, so a subscriber can answer with Responce before the next read. A closed connection or a
 * failure after accepting restarts listening, while a failure before accepting stops the server.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.IO;
using System.Threading;

namespace MeridianConfiguratorBridge
{
    /// <summary>
    /// Kinds of notification raised through Notify: Listen carries the bound address, Connected the
    /// client endpoint, ReceivedData the message bytes, Error the exception message, and
    /// Disconnected null.
    /// </summary>
    public enum NotifyCommand { Listen, Connected, Disconnected, ReceivedData, SentData, Error };

    public class ServerSocket
    {
        // Port number for communication
        int _port;

        // The Listening socket which waits for client to connect
        Socket _listen;

        // The active socket which is being used for communication
        Socket _socket;
        // Raised when something different occurs

      
        public event NotifyEventHandler Notify;
        private bool LoopBack = true;
        public ServerSocket(bool loopBack)
        {
            LoopBack = loopBack;
        }

        /// <summary>
        /// Sends the text as UTF-16 on the accepted socket, without appending the terminator.
        /// </summary>
        public void Responce(string Responce)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(Responce);
            _socket.Send(bytes);
        }

        /// <summary>
        /// Start listening for client socket
        /// </summary>
        /// <param name="portNumber">Port num to connect on</param>
        public void Start(int portNumber)
        {
            // The port is kept for Restart; stopping first closes any previous client and listener
            // before a new Listen is queued.
            _port = portNumber;
            this.Stop();
            ThreadPool.QueueUserWorkItem(new WaitCallback(Listen));
        }

        /// <summary>
        /// Stop the client socket
        /// </summary>
        public void Stop()
        {
            // Disconnected is raised only when a client socket existed; closing only the listener
            // raises nothing.
            if (_socket != null)
            {
                if (_socket.Connected)
                    _socket.Shutdown(SocketShutdown.Both);

                _socket.Close();
                _socket = null;
                RaiseNotifyEvent(NotifyCommand.Disconnected, null);
            }
            if (_listen != null)
            {
                _listen.Close();
                _listen = null;
            }
        }

        /// <summary>
        /// Used by Listen after a closed connection or a read error, so the server goes back to
        /// waiting for a new client.
        /// </summary>
        public void Restart()
        {
            this.Stop();
            this.Start(_port);
        }

        /// <summary>
        /// Compared as UTF-16, so it takes 20 bytes on the wire: 10 characters times 2.
        /// </summary>
        public static string Terminator
        {
            get
            {
                return "<data_end>";
            }
        }

        public static byte[] TerminatorBytes
        {
            get
            {
                return Encoding.ASCII.GetBytes(Terminator);
            }
        }

        /// <summary>
        /// Create a listening socket so that we can 
        /// wait for the client to connect
        /// </summary>
        private void Listen(Object state)
        {
            IPHostEntry ipHost = null;
            if (LoopBack)
            {
                ipHost = Dns.GetHostByAddress("127.0.0.1");
            }
            else
            {
                // The devices reach the host at the address of its name, or at the host program's setting MeridianBridgeAddress.
                ipHost = Dns.Resolve(System.Configuration.ConfigurationManager.AppSettings["MeridianBridgeAddress"] ?? Dns.GetHostName());
            }
            
            // The first resolved address is used for the endpoint.
            IPAddress ipAddr = ipHost.AddressList[0];
            IPEndPoint ipEndpoint = new IPEndPoint(ipAddr, _port);

            Socket active = null;
            try
            {
                _listen = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                _listen.Blocking = true;

                // Associate a network address to the Server Socket. All client that will
                // connect to this Server Socket must know this network Address
                _listen.Bind(ipEndpoint);

                // Backlog 0, and the listener is closed right after one client is accepted, so
                // only one client is served at a time.
                _listen.Listen(0);
                RaiseNotifyEvent(NotifyCommand.Listen, ipEndpoint.Address.ToString());

                // Accept a connection when one arrives, and store the returning Socket
                // in the _socket private member of this class.
                active = _socket = _listen.Accept();

                _listen.Close();

                // Notified with the client's remote endpoint.
                RaiseNotifyEvent(NotifyCommand.Connected, _socket.RemoteEndPoint.ToString());
                bool fRunning = true;
  
                // Each pass reads one complete message into a fresh stream and processes it before
                // reading the next.
                while (fRunning)
                {
                    bool fDone = false;
                    int bytesRead = 0;
                    int totalBytes = 0;

                    const int READ_BUFFER_SIZE = 1024;
                    byte[] readBuff = new Byte[READ_BUFFER_SIZE];
                    

                    System.IO.MemoryStream streamRead = new System.IO.MemoryStream();
                    while (!fDone)
                    {
                        // Receive blocks until data arrives and returns 0 when the client has
                        // closed the connection.
                        bytesRead = _socket.Receive(readBuff);
                        if (bytesRead > 0)
                        {
                            streamRead.Write(readBuff, 0, bytesRead);

                            // A chunk of at least 20 bytes is checked on its own tail; a shorter
                            // one may complete a terminator split across reads, so the whole
                            // accumulated stream is checked instead.
                            if (bytesRead >= ServerSocket.Terminator.Length * 2)
                            {
                                fDone = CheckForTerminator(readBuff, bytesRead);
                            }
                            else
                            {
                                fDone = CheckForTerminator(streamRead.ToArray(), streamRead.Length);
                            }

                            totalBytes += bytesRead;
                        }
                        else
                        {
                            // Connection closed
                            Restart();
                            // Restart has already closed this socket and queued a new Listen, so
                            // the catch below finds _socket changed and does nothing more.
                            throw new Exception("Client disconnected.");
                        }
                    }

                    

                    // Process the command from the client
                    ProcessCommand(streamRead);
                    streamRead.Close();
                }
            }
            catch (Exception ex)
            {
                // An error on the connection still in use reports Error and restarts; an error
                // raised before any client was accepted, while the listener exists, reports Error
                // and stops without retrying.
                if (active != null && active == _socket)
                {
                    RaiseNotifyEvent(NotifyCommand.Error, ex.Message);
                    Restart();
                }
                else if (active == null && _listen != null)
                {
                    RaiseNotifyEvent(NotifyCommand.Error, ex.Message);
                    Stop();
                }
            }
        }

        /// <summary>
        /// True when the last 20 of the first length bytes decode to the terminator; fewer than 20
        /// bytes always give false. Example: '&lt;a/&gt;' plus the terminator is 28 bytes, and
        /// bytes 8 to 27 are compared.
        /// </summary>
        public static bool CheckForTerminator(byte[] data, long length)
        {
            if (data == null || length < ServerSocket.Terminator.Length * 2)
            {
                return false;
            }
            else
            {
                string terminator2 = System.Text.Encoding.Unicode.GetString(data, (int)length - ServerSocket.Terminator.Length * 2, ServerSocket.Terminator.Length * 2);
                return Terminator.Equals(terminator2);
            }
        }


        /// <summary>
        /// Process the command recieved from the client application
        /// </summary>
        private void ProcessCommand(MemoryStream streamRead)
        {
            try
            {
                // Drops the 20 terminator bytes: a 28-byte message leaves 8 bytes, the UTF-16 of
                // '<a/>'.
                streamRead.SetLength(streamRead.Length - ServerSocket.Terminator.Length*2);
                streamRead.Position = 0;
                byte[] data = streamRead.ToArray();
                
                // Subscribers run here on the reading thread, and any exception they throw is
                // swallowed below, so the read loop continues.
                RaiseNotifyEvent(NotifyCommand.ReceivedData, data);
            }
            catch (Exception ex)
            {
            }
        }

        private void RaiseNotifyEvent(NotifyCommand command, object data)
        {
            // Raised synchronously; with no subscriber the notification is dropped.
            if (Notify != null)
            {
                Notify(command, data);
            }

        }

        public delegate void NotifyEventHandler(NotifyCommand command, object data);
    }
}
