using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace NetworkServerComunication
{
    public class TCPServer:Component
    {
        #region " Delegates "
        public delegate void OnConnectDelegate(System.Object Sender, System.Net.EndPoint Client);
        public delegate void OnDisconnectDelegate(System.Object Sender, System.Net.IPEndPoint Client);
        public delegate void OnDataReceivedDelegate(System.Object Sender, byte[] Data, StateObject clientSocket);
        public delegate void OnDataSentDelegate(System.Object Sender, int NumBytesSent);
        public delegate void OnErrorDelegate(System.Object Sender, System.Exception   Exception);
        #endregion

        #region " Events "
        public event OnConnectDelegate OnConnect;
        public event OnErrorDelegate OnError;
        public event OnDisconnectDelegate OnDisconnect;
        public event OnDataReceivedDelegate OnDataReceived;
        public event OnDataSentDelegate OnDataSent;
        #endregion

        private System.IO.TextWriter writer=System.Console.Out;
        private int _Port=0;
        private bool _CanListen = true;
        private string _ListenAddress = "";
        
          
        #region "public Properites"
            public   string ListenAddress
          {
              get{ return _ListenAddress;}
             set{_ListenAddress=  value ; }
          }

          public int Port
          {
             get { return   _Port; }
             set { _Port = value; }
          }

          public bool CanListen
          {
              get { return _CanListen; }
              set { _CanListen = value; }
          }
          
	    #endregion

        #region "Listen/Stop"

          private static Hashtable States=Hashtable.Synchronized(new Hashtable());
          public static ManualResetEvent MainThreadController = new ManualResetEvent(false); 
          private static Thread MainThread;


          #region " Server Listen()  and Server Stop() "
          //Server supports Listen and Stop interfaces
          // Listen() will start a server operation that will listen for a 
          // connection from any client and when it connceted, it will fire a OnConnect event.
          // Whe a client sends data the server will fire  a OnDataReceived event.
            #endregion
          
          // You can stop the server running if you call the Stop() method.
          // This method will do a CloseSocket() to all the client that were connected to your server and will
          // raise a OnDisconnect event for each client.
          public void Listen()
        {

            
            writer.WriteLine(DateTime.Now + " - Listen()");
            _CanListen = true;
            writer.Flush();
            
            MainThread = new Thread(new  ThreadStart(MainOperation));
            MainThread.IsBackground = true;
            MainThread.Start();
        }

        public void Stop()
        {
            writer.WriteLine(DateTime.Now + " - Stop()");
            _CanListen = false;
            writer.Flush();

            //Abort all active methods on all client handle threads
            foreach (Socket Handler in new ArrayList(States.Values)) // a copy: a closing client leaves States meanwhile
            {
                try
                {
                    Handler.Close();
                }
                catch (Exception ex)
                {
                    if (OnError != null) OnError(this, ex);
                    return;
                }
            }
            States.Clear();
            
        }

        /// <summary>
        /// This is the Main server operation, which will run in a secondary thread.
        /// The method uses BeginAccept to listen the a connection and
        /// the process is repated evey time a client is connected .
        /// </summary>
        private void MainOperation()
        {
            IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Any, _Port);

            Socket listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);


            writer.WriteLine(DateTime.Now+" - MainOperation()");
            writer.Flush();

            try
            {

                listener.Bind(localEndPoint);
                listener.Listen(1);

                while (_CanListen)
                {
                    // Set the event to nonsignaled state.
                    MainThreadController.Reset();
                    
                    //Await for a new connection to be received
                    //raise the onConnect Event of
                    writer.WriteLine(DateTime.Now + " - Start BeginAccept.");
                    writer.Flush();
                    listener.BeginAccept(new AsyncCallback(AcceptCallback), listener);

                    // Wait until a connection is made before continuing.
                    while (_CanListen)
                    {
                       if (MainThreadController.WaitOne(100, true)) break;
                    }
                
                }

                listener.Close();
            
            }
            catch (Exception ex)
            {
                if (OnError != null) OnError(this, ex);
            }

        }

        private void AcceptCallback(IAsyncResult ar)
        {
            // Signal the main thread to continue.
            MainThreadController.Set();

            writer.WriteLine(DateTime.Now + " - AcceptCallback()");
            writer.Flush();
            
            Socket listener = (Socket)ar.AsyncState;
            Socket Handler;
              try
            {
                Handler = listener.EndAccept(ar);
                writer.WriteLine(DateTime.Now + " - EndAccept");
                writer.Flush();
            }
            catch (Exception ex)
            {
                writer.WriteLine(DateTime.Now + " - AcceptCallback() - EndAccept exception: " + ex.Message);
                writer.Flush();
                return;                
            }

            if (OnConnect != null) OnConnect(this, Handler.RemoteEndPoint);
            
            // Create the state object.
            StateObject state = new StateObject();
            state.Socket = Handler;
            state.EndPoint = (System.Net.IPEndPoint)Handler.RemoteEndPoint;
            States.Add(state, state.Socket);
            try
            {
                Handler.BeginReceive(state.Buffer, 0, StateObject.BufferSize, SocketFlags.None, new AsyncCallback(ReadCallback), state);
                writer.WriteLine(DateTime.Now + " - AcceptCallback() - BeginReceive");
                writer.Flush();
            }
            catch (SocketException ex)
            {
                writer.WriteLine(DateTime.Now + " - AcceptCallback() - Exception: " + ex.Message);
                writer.Flush();

                if (States.Contains(state))
                {
                    States.Remove(state);
                }
                if (OnDisconnect != null) OnDisconnect(this, state.EndPoint);
            }

        }

        private void ReadCallback(IAsyncResult ar)
        {
            
            // Retreive the state object and the Client socket 
            // from the asynchronous state object.
            StateObject state = (StateObject)ar.AsyncState;
            Socket Handler = state.Socket;
            
            // Read data from the client socket. 
            int numBytesRead = 0;

            writer.WriteLine(DateTime.Now + " - ReadCallback()");
            writer.Flush();

            try
            {
                numBytesRead = Handler.EndReceive(ar);
                writer.WriteLine(DateTime.Now + " - ReadCallback() - NumBytesRead: " + numBytesRead);
                writer.Flush();
            }
            catch(SocketException ex)
            {
                writer.WriteLine(DateTime.Now + " - ReadCallback() - Exception: " + ex.Message);
                writer.Flush();

                if (States.Contains(state))
                {
                    States.Remove(state);
                }
                if (OnDisconnect != null) OnDisconnect(this, state.EndPoint);
                return;
            }
            catch(ObjectDisposedException ex)
            {
                writer.WriteLine(DateTime.Now + " - ReadCallback() - Exception: " + ex.Message);
                writer.Flush();

                if (States.Contains(state))
                {
                    States.Remove(state);
                }
                if (OnDisconnect != null) OnDisconnect(this, state.EndPoint);
                return;
            }
            catch (Exception ex)
            {
                writer.WriteLine(DateTime.Now + " - ReadCallback() - Exception: " + ex.Message);
                writer.Flush();

                if (OnError != null) OnError(this, ex);
                return;                
            }
                if (numBytesRead > 0)
                {  
                    int used;
                    do
                    {
                        writer.WriteLine(DateTime.Now + " - ReadCallback() - TransferSize: " + state.TransferSize);
                        writer.Flush();
                        if (state.TransferSize == 0)
                        {
                            state.ms = new System.IO.MemoryStream();

                            //Get the transfer size
                            byte[] Size = new byte[4];
                            Array.Copy(state.Buffer, 0, Size, 0, 4);
                            state.TransferSize = BitConverter.ToUInt32(Size, 0);
                       
                            //Get the data
                            byte[] Data = new byte[state.Buffer.Length - 4];
                            Array.Copy(state.Buffer, 4, Data, 0, state.Buffer.Length - 4);
                            state.Buffer = Data;
                            numBytesRead = Math.Max(numBytesRead - 4, 0);
                        
                            writer.WriteLine(DateTime.Now + " - ReadCallback() - TransferSize: " + state.TransferSize);
                            writer.WriteLine(DateTime.Now + " - ReadCallback() - StateBufferLen: " + state.Buffer.Length + "  StateBuffer: " + state.Buffer);
                            writer.Flush();


                        }

                        // only this message's bytes: the rest of the read starts the next message
                        used = (int)Math.Min(numBytesRead, state.TransferSize - state.ms.Length);
                        if (used > state.Buffer.Length)
                            state.ms.Write(state.Buffer, 0, state.Buffer.Length);
                        else
                            state.ms.Write(state.Buffer, 0, used);

                        writer.WriteLine(DateTime.Now + " - ReadCallback() - MemoryStream: " + state.ms.Length);
                        writer.Flush();

                        if (state.ms.Length >= state.TransferSize)
                        {
                            if (OnDataReceived != null) OnDataReceived(this, state.ms.ToArray(), state);
                            state.ms.Close();
                            state.TransferSize = 0;

                            writer.WriteLine(DateTime.Now + " - ReadCallback() - Send Event OnDataReceived. ");
                            writer.Flush();
                        }
                        numBytesRead -= used;
                        byte[] rest = new byte[numBytesRead];
                        Array.Copy(state.Buffer, used, rest, 0, numBytesRead);
                        state.Buffer = rest;
                    } while (numBytesRead >= 4);
                    state.Buffer = new byte[1024];


                    try
                    {
                        Handler.BeginReceive(state.Buffer, 0, StateObject.BufferSize, SocketFlags.None, new AsyncCallback(ReadCallback), state);
                        writer.WriteLine(DateTime.Now + " - ReadCallback() - BeginReceive again. ");
                        writer.Flush();
                    }
                    catch (Exception ex)
                    {
                        writer.WriteLine(DateTime.Now + " - ReadCallback() - Error starting BeginReceive again. ");
                        writer.Flush();

                        if (OnError != null) OnError(this, ex);
                    }
                }
                else
                {
                    if (States.Contains(state))
                    {
                        States.Remove(state);
                    }
                    if (OnDisconnect != null) OnDisconnect(this, state.EndPoint);
                }
           

            
        }
   #endregion

   #region "Send()"

        public void Send(Socket Handler, byte[] Data)
        {
            byte[] Size = BitConverter.GetBytes(Data.Length);
            byte[] SendData = new byte[Data.Length + 4];

            Array.Copy(Data, 0, SendData, 4, Data.Length);
            Array.Copy(Size, 0, SendData, 0, 4);

            // Begin sending the data to the remote device.
            Handler.BeginSend(SendData, 0, SendData.Length, 0, new AsyncCallback(SendCallback), Handler);

            writer.WriteLine(DateTime.Now + " - Send() ");
            writer.Flush();

        }

        public void Send(StateObject clientSate, string Data)
        {
            // Convert the string data to byte data using UTF8 encoding.
            byte[] byteData = Encoding.UTF8.GetBytes(Data);
            Send((Socket)States[clientSate], byteData);
        }

        public void Broadcast(byte[] Data)
        {
            if (Data == null) return;
            
            byte[] Size = BitConverter.GetBytes(Data.Length);
            byte[] SendData = new byte[Data.Length + 4];

            Array.Copy(Data, 0, SendData, 4, Data.Length);
            Array.Copy(Size, 0, SendData, 0, 4);

            ArrayList handlers;
            lock (States.SyncRoot) handlers = new ArrayList(States.Values); // a copy: clients may join or leave meanwhile
            foreach (Socket Handler in handlers)
            {
                // Begin sending the data to the remote device.
                Handler.BeginSend(SendData, 0, SendData.Length, 0, new AsyncCallback(SendCallback), Handler);
            }

        }

        public void Broadcast(string Data)
        {
           // Convert the string data to byte data using UTF8 encoding.
            byte[] byteData = Encoding.UTF8.GetBytes(Data);
            
            byte[] Size = BitConverter.GetBytes(byteData.Length);
            byte[] SendData = new byte[byteData.Length + 4];

            Array.Copy(byteData, 0, SendData, 4, byteData.Length);
            Array.Copy(Size, 0, SendData, 0, 4);
            
            ArrayList handlers;
            lock (States.SyncRoot) handlers = new ArrayList(States.Values); // a copy: clients may join or leave meanwhile
            foreach (Socket Handler in handlers)
            {
                // Begin sending the data to the remote device.
                Handler.BeginSend(SendData, 0, SendData.Length, 0, new AsyncCallback(SendCallback), Handler);
            }
        }


        private void SendCallback(IAsyncResult ar)
        {
            writer.WriteLine(DateTime.Now + " - SendCallback() ");
            writer.Flush();

            try
            {
                // Retrieve the socket from the state object.
                Socket handler = (Socket)ar.AsyncState;

                // Complete sending the data to the remote device.
                int NumBytesSent = handler.EndSend(ar);
                if (OnDataSent != null) OnDataSent(this, NumBytesSent);

            }
            catch (Exception ex)
            {
                if (OnError != null) OnError(this, ex);
            }
        }
    #endregion 
        

        #region " State Object "
        public class StateObject
        {
            // Size of receive buffer.
            public const int BufferSize = 100;
            public System.Net.IPEndPoint EndPoint;
            public System.Net.Sockets.Socket Socket = null;
            public UInt32 TransferSize = 0;

            public byte[] Buffer = new byte[BufferSize];

            public System.IO.MemoryStream ms = new System.IO.MemoryStream();
             
        }
	    #endregion
    }
}
