/*
 * Runs a single-client socket server whose receive loop sits on a thread-pool thread, gathers each
 * message until a UTF-16 "<data_end>" terminator, and hands the payload to subscribers through
 * Notify. In TCP mode it accepts one connection per message, closes it and rebinds to wait for the
 * next; in broadcast mode a UDP socket bound to all addresses receives instead. A shared 100 ms
 * watchdog restarts any TCP server whose current connection has been open for more than 10
 * seconds. Start registers the instance with the watchdog and queues the loop, while Stop
 * unregisters it and closes the sockets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;

namespace PCOrderServer
{
    public class ServerSocket
    {
        int _port = 0;
        Socket _listen = null;
        Socket _socket = null;
        public string ErrorMessage = null;
        /// <summary>
        /// Fires immediately and then every 100 ms for the life of the process, checking all
        /// registered servers.
        /// </summary>
        private static Timer WachDogTimer = new Timer(WachDogTimerCallBack, null, 0, 100);
        private static List<ServerSocket> ActiveServerSockets = new List<ServerSocket>();

        private static void WachDogTimerCallBack(object state)
        {
            // use another collection to avoid InvalidOperationException: Collection was modified
            List<ServerSocket> serverSockets = new List<ServerSocket>();
            // Candidates are gathered under the lock and restarted outside it, because Restart
            // calls Stop and Start, which change this same list.
            lock (ActiveServerSockets)
            {
                foreach (ServerSocket serverSocket in ActiveServerSockets)
                {
                    if (serverSocket.SocketConnected)
                    {
                        // For example, a connection accepted 10.1 seconds earlier is picked on
                        // this tick.
                        if ((DateTime.Now - serverSocket.SocketConnectionStartTime).TotalSeconds > 10)
                        {
                            serverSockets.Add(serverSocket);
                        }
                    }
                }
            }
            foreach (ServerSocket serverSocket in serverSockets)
            {
                try
                {
                    // Clearing the flag first stops the next tick from selecting this server again
                    // before Listen resets it.
                    serverSocket.SocketConnected = false;
                    serverSocket.Restart();
                }
                catch (Exception e)
                {

                }
            }
        }

        public delegate void NotifyEventHandler(NotifyCommand command, object data);
        public event NotifyEventHandler Notify;
        bool LoopBack = true;

        public ServerSocket(bool loopBack, bool broadCastServer)
        {
            LoopBack = loopBack;
            BroadCastServer = broadCastServer;
        }
        public ServerSocket(bool loopBack)
        {
            LoopBack = loopBack;
            BroadCastServer = false;
        }
        /// <summary>
        /// Sends on the currently accepted socket, so it works only after a client has connected.
        /// </summary>
        public void Responce(byte[] Responce)
        {
            byte[] sendbuf = Responce;
            _socket.Send(sendbuf);
        }
        public void Responce(string Responce)
        {
            // Encoding.Unicode is UTF-16 little-endian, so every character takes two bytes.
            byte[] sendbuf = Encoding.Unicode.GetBytes(Responce);
            _socket.Send(sendbuf);
        }
        public void ResponceWithEOF(string Responce)
        {
            byte[] sendbuf = Encoding.Unicode.GetBytes(Responce);

            // One extra byte holding 26 follows the text, so "OK" is sent as 4 text bytes plus 1,
            // which is 5 bytes.
            byte[] newbuf = new byte[sendbuf.Length + 1];
            int index = 0;
            foreach (byte b in sendbuf)
            {
                newbuf[index++] = b;
            }
            newbuf[newbuf.Length - 1] = 26;//EOF
            _socket.Send(newbuf);
        }
        public void Start(int portNumber)
        {
            _port = portNumber;
            // Any earlier sockets are closed before the port is reused; Stop also unregisters the
            // instance, so the following Add does not create a duplicate entry.
            Stop();
            lock (ActiveServerSockets)
            {
                ActiveServerSockets.Add(this);
            }
            bool result = ThreadPool.QueueUserWorkItem(Listen);
        }
        public void Stop()
        {
            lock (ActiveServerSockets)
            {
                if (ActiveServerSockets.Contains(this))
                    ActiveServerSockets.Remove(this);
            }
            // Disconnected is raised only when a client socket existed, and it runs on the
            // caller's thread.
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
                // Closing the listener makes a pending Accept or Receive in Listen throw, which
                // ends that loop with ErrorMessage set.
                _listen.Close();
                _listen = null;
            }
        }
        public void Restart()
        {
            Stop();
            Start(_port);
        }
        public static String Terminator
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
                // ASCII gives one byte per character, so this is 10 bytes.
                return Encoding.ASCII.GetBytes(Terminator);
            }
        }
        void Listen(object state)
        {
            IPHostEntry ipHostEntry = null;
            // Binds to the loopback address or to the first address of the host; a broadcast
            // server uses IPAddress.Any instead.
            if (LoopBack)
                ipHostEntry = Dns.GetHostByAddress("127.0.0.1");
            else
                ipHostEntry = Dns.Resolve(Dns.GetHostName());
            IPAddress ipAddress = ipHostEntry.AddressList[0];
            IPEndPoint localEndPoint = null;
            if (!BroadCastServer)
                localEndPoint = new IPEndPoint(ipAddress, _port);
            else
                localEndPoint = new IPEndPoint(IPAddress.Any, _port);
            try
            {
            Wait:
                SocketConnected = false;
                if (BroadCastServer)
                    _listen = new Socket(AddressFamily.InterNetwork,
                   SocketType.Dgram, ProtocolType.Udp);
                else
                    _listen = new Socket(AddressFamily.InterNetwork,
                                    SocketType.Stream, ProtocolType.Tcp);
                _listen.Blocking = true;
                _listen.Bind(localEndPoint);
                if (!BroadCastServer)
                    _listen.Listen(0);
                RaiseNotifyEvent(NotifyCommand.Listen, localEndPoint.Address.ToString());
                if (BroadCastServer)
                    _socket = _listen;
                else
                    _socket = _listen.Accept();
                if (!BroadCastServer)
                {
                    RaiseNotifyEvent(NotifyCommand.Connected, _socket.RemoteEndPoint.ToString());
                    SocketConnectionStartTime = DateTime.Now; // wachdog timer will monitor the connection
                    SocketConnected = true;
                }
                bool exit = false;
                while (!exit)
                {
                    bool receive = true;
                    int rread = 0;
                    int count = 0;
                    byte[] dataByte = new byte[1024];
                    MemoryStream memData = new MemoryStream();
                    while (receive)// stay in this loop until we find the terminator or disconnect
                    {
                        EndPoint remoteEndPoint = (EndPoint)localEndPoint;
                        // Blocks until data arrives; remoteEndPoint is filled with the sender's
                        // address.
                        rread = _socket.ReceiveFrom(dataByte, ref remoteEndPoint); //blocking call
                        if (rread > 0)
                        {
                            memData.Write(dataByte, 0, rread);
                            // A chunk of at least 20 bytes is checked on its own tail; shorter
                            // chunks check the tail of everything received so far, so a terminator
                            // split across small reads is still found.
                            if (rread >= Terminator.Length * 2)//look for terminator and stop receiving if found
                                receive = !CheckForTerminator(dataByte, rread);
                            else
                                receive = !CheckForTerminator(memData.ToArray(), memData.Length);
                            count += rread;
                        }
                        else
                        {
                            // Zero bytes means the peer closed: Restart queues a fresh Listen, and
                            // this thread then throws into the catch below and exits.
                            _listen.Close();
                            Restart();
                            throw new Exception("Client disconnected.");
                        }
                    }
                    ProcessCommand(memData);//read all the data in the memorystream
                    memData.Close();
                    // After one complete message the connection and listener are closed and the
                    // loop rebinds, so each connection carries a single message.
                    if (!BroadCastServer)
                        _socket.Close();
                    _listen.Close();
                    goto Wait;
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
            }
        }
        public static bool CheckForTerminator(byte[] data, long length)
        {
            // Decodes only the last 20 bytes as UTF-16 and compares them with the terminator; data
            // shorter than that returns false.
            if (data == null || length < 2 * Terminator.Length)
                return false;
            string sbBuffer = Encoding.Unicode.GetString(data, (int)length - 2 * Terminator.Length, 2 * Terminator.Length);
            return (Terminator.Equals(sbBuffer));
        }
        bool BroadCastServer = false;
        public bool SocketConnected = false;
        DateTime SocketConnectionStartTime;
        private void ProcessCommand(MemoryStream streamRead)
        {
            try
            {
                // Cuts the 20 terminator bytes off, so subscribers receive only the payload.
                streamRead.SetLength(streamRead.Length - Terminator.Length * 2); // move back from data terminator
                streamRead.Position = 0;
                byte[] data = streamRead.ToArray();
                // Exceptions thrown by handlers here are swallowed by the surrounding catch.
                RaiseNotifyEvent(NotifyCommand.ReceivedData, data);
            }
            catch (Exception e)
            {

            }
        }
        /// <summary>
        /// Handlers run on whichever thread raises the event, either the thread-pool Listen thread
        /// or the thread that called Stop, including the watchdog timer.
        /// </summary>
        private void RaiseNotifyEvent(NotifyCommand command, object data)
        {
            if (Notify != null)
                Notify(command, data);
        }
    }
}
