/*
 * Wraps a TcpClient so callers can connect, send ASCII text, and receive incoming text, errors and
 * closure through events instead of polling. Connect opens the connection and starts a background
 * thread running LeerSocket. That thread blocks on the stream and raises DataReceived for each
 * read, TCPError for an unexpected failure, and TCPClose when its loop ends. The caller's thread
 * and the reader share m_oStream and m_bSalir. Disconnect sets m_bSalir before closing, and the
 * reader nulls m_oStream on exit, after which SendData returns 1. Methods report failure as byte
 * codes rather than exceptions, with 0 meaning success.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace Bravero
{
    /// <summary>
    /// All three events are raised on the reader thread, not on the thread that called Connect, so
    /// handlers must do their own locking or marshalling.
    /// </summary>
    public class TCPClient
    {
        // The maximum message size
        int m_iMaxLonDatagrama;

        // The TcpClient object
        TcpClient m_oSocket;


        // The thread that will hold the connection
        // monitoring method.
        Thread m_oThread;

        // The TCP stream object
        NetworkStream m_oStream;
        private const string strCTLVER = "VER 1.00";
        /// <summary>
        /// LeerSocket invokes this backing field directly, while callers reach it only through the
        /// DataReceived accessors below.
        /// </summary>
        private DataReceivedEventHandler DataReceivedEvent;
        private TCPCloseEventHandler TCPCloseEvent;
        private TCPErrorEventHandler TCPErrorEvent;
        public event DataReceivedEventHandler DataReceived
        {
            // Synchronized locks the instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a handler while the delegate is being combined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { DataReceivedEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { DataReceivedEvent -= value; }
        }
        public delegate void DataReceivedEventHandler(string sData);
        public event TCPCloseEventHandler TCPClose
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { TCPCloseEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { TCPCloseEvent -= value; }
        }
        public delegate void TCPCloseEventHandler();
        public event TCPErrorEventHandler TCPError
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { TCPErrorEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { TCPErrorEvent -= value; }
        }
        public delegate void TCPErrorEventHandler(int Number, string Description);
        // Class constructor
        public TCPClient()
        {
            m_iMaxLonDatagrama = 1100;
            // m_bSalir starts false, so a read failure before any Disconnect is reported through
            // TCPError.
            m_bSalir = false;
        }
        public string GetVersion()
        {
            string GetVersionRet = default;
            GetVersionRet = strCTLVER;
            return GetVersionRet;
        }

        // Connect method
        public byte Connect(string sRemIP, int iRemPort, int iLocalPort)
        {
            byte ConnectRet = default;
            try
            {
                //Connexio amb el servidor 
                m_bSalir = false;
                // An empty address returns 252 before any socket is created.
                if ((Operators.CompareString(sRemIP, "", false) == 0))
                {
                    ConnectRet = (byte)252;
                    return ConnectRet;
                }

                m_oSocket = new TcpClient();
                // This blocks until the connection is made; a refused or unreachable host throws,
                // lands in the catch and returns 253.
                m_oSocket.Connect(sRemIP, iRemPort);

                // Get the TCP stream
                m_oStream = m_oSocket.GetStream();

                // start a seperate thread to monitor the socket
                // and throw the events as they occur
                m_oThread = new System.Threading.Thread(LeerSocket);
                // The reader starts only after m_oStream is assigned, because LeerSocket reads
                // from it at once.
                m_oThread.Start();
            }
            catch (Exception ex)
            {
                // Something went wrong
                ProjectData.SetProjectError(ex);
                var e = ex;
                ConnectRet = (byte)253;
                ProjectData.ClearProjectError();
                return ConnectRet;
            }
            return 0;
        }
        public byte Disconnect()
        {
            byte DisconnectRet = default;
            // This is set before closing so that the reader's blocked Read, which fails once the
            // stream closes, skips TCPError; TCPClose is still raised.
            m_bSalir = true;
            try
            {
                if (!(m_oStream == null))
                    m_oStream.Close();

                // If Connect was never called, m_oSocket is null, the call throws and Disconnect
                // returns 255.
                m_oSocket.Close();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                DisconnectRet = (byte)255;
                ProjectData.ClearProjectError();
                return DisconnectRet;
            }

            return 0; // NormalExit
        }


        // Write data method
        public byte SendData(string Datos)
        {
            // Text is encoded as ASCII, so any character above 127 is sent as '?'. The bytes are
            // written with no framing, so the peer sees a stream, not separate messages.
            byte SendDataRet = default;
            try
            {
                //Envia dades a traves del TCP

                // Check
                if (m_oStream == null)
                {
                    // A null stream means Connect has not succeeded yet or the reader has already
                    // closed the stream.
                    SendDataRet = (byte)1;
                    return SendDataRet;
                }

                // Convert string into byte array
                byte[] iDatos = System.Text.Encoding.ASCII.GetBytes(Datos);

                // Send datagram
                m_oStream.Write(iDatos, 0, iDatos.Length);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                SendDataRet = (byte)255;
                ProjectData.ClearProjectError();
                return SendDataRet;
            }
            return 0;

        }


        // Connection state method
        public bool IsOpen()
        {
            // Before Connect, m_oSocket is null, the property access throws, and the catch returns
            // false.
            bool IsOpenRet = default;
            try
            {
                //Retorna true si el socket esta connectat amb l'servidor
                IsOpenRet = m_oSocket.Connected;
            }
            catch (Exception ex)
            {
                // Something went wrong
                ProjectData.SetProjectError(ex);
                IsOpenRet = false;
                ProjectData.ClearProjectError();
            }
            return IsOpenRet;
        }


        // The thread monitoring method
        bool m_bSalir;
        /// <summary>
        /// This loops on blocking reads until the peer closes or an exception occurs, then always
        /// closes the stream and raises TCPClose. Because TCP does not keep message boundaries, one
        /// call may carry part of a sent message or several of them.
        /// </summary>
        private void LeerSocket()
        {
            byte[] bytDatos;

            // Get any data from the socket
            while (true)
            {
                SocketError iRetVal = SocketError.Success;
                try
                {
                    // Prepare array
                    bytDatos = new byte[m_iMaxLonDatagrama + 1];

                    // Get the data waiting
                    int intCount = m_oStream.Read(bytDatos, 0, bytDatos.Length);
                    // Read returning 0 means the peer closed the connection in an orderly way,
                    // which ends the loop without an error event.
                    if (intCount > 0)
                    {
                        //Receiveing data
                        DataReceivedEventHandler DataReceivedEvent = default;

                        //Raise the DataReceived event
                        DataReceivedEvent = this.DataReceivedEvent;
                        if (DataReceivedEvent != null)
                        {
                            // The whole buffer is decoded and then cut to intCount characters. For
                            // example, 5 received bytes "HELLO" decode to 1101 characters (HELLO
                            // followed by 1096 NULs), and Mid keeps "HELLO". ASCII gives one
                            // character per byte, so the counts match.
                            DataReceivedEvent(Strings.Mid(System.Text.Encoding.ASCII.GetString(bytDatos), 1, intCount));
                        }
                    }
                    else
                    {
                        // The remote end has closed the connection
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // Something serious wrong , The socket has been closed
                    ProjectData.SetProjectError(ex);
                    var e = ex;
                    // Only failures the caller did not cause with Disconnect are reported.
                    if (!m_bSalir)
                    {
                        TCPErrorEventHandler TCPErrorEvent = default;

                        //Raise the TCPError event
                        TCPErrorEvent = this.TCPErrorEvent;
                        if (TCPErrorEvent != null)
                        {
                            // The inner exception's message is preferred because it usually
                            // carries the socket error text. The number is always 1.
                            TCPErrorEvent(1, (e.InnerException ?? e).Message.ToString());
                        }
                    }
                    ProjectData.ClearProjectError();
                    break;
                }
            }
            try
            {
                // This runs on every exit path. Nulling the stream makes later SendData calls
                // return 1 until a new Connect.
                m_oStream.Close();
                m_oStream = null;
            }
            catch (Exception ex)
            {
                // Something went wrong
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            TCPCloseEventHandler TCPCloseEvent = default;

            //Raise the TCPClose event
            TCPCloseEvent = this.TCPCloseEvent;
            if (TCPCloseEvent != null)
            {
                // TCPClose is raised once per reader thread, after any TCPError, on the reader
                // thread.
                TCPCloseEvent();
            }
        }
    }
}
