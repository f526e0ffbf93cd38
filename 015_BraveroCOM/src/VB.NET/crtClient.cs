using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.VisualBasic.CompilerServices;
namespace Bravero
{
    public class UDPClient
    {
        // Is the connection open?
        bool m_bIsOpen;

        // Maximum datagram size
        int m_iMaxLonDatagrama;

        // The socket
        Socket m_oSocket;

        // The IP address of the remote host
        string m_sRemHost;

        // The remote port
        int m_iRemPort;

        // The thread that will hold the connection monitoring method.
        Thread m_oThread;
        private const string strCTLVER = "VER 1.00";
        private DataReceivedEventHandler DataReceivedEvent;
        private UDPCloseEventHandler UDPCloseEvent;
        public event DataReceivedEventHandler DataReceived
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { DataReceivedEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { DataReceivedEvent -= value; }
        }
        public delegate void DataReceivedEventHandler(string sData);
        public event UDPCloseEventHandler UDPClose
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { UDPCloseEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { UDPCloseEvent -= value; }
        }
        public delegate void UDPCloseEventHandler();
        public UDPClient()
        {
            m_bIsOpen = false;
            m_iMaxLonDatagrama = 1050;
        }

        // returns the Control version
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
            // return value <> 0 on failure

            // Already open
            if (m_bIsOpen)
            {
                return 251;
            }

            // Invalid parameters
            if ((Operators.CompareString(sRemIP, "", false) == 0))
            {
                return 252;
            }
            try
            {

                // Initialize
                m_sRemHost = sRemIP;
                m_iRemPort = iRemPort;

                // Create socket
                m_oSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                m_oSocket.Bind(new IPEndPoint(IPAddress.Any, iLocalPort));
                m_oSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);

                // start thread to monitor the socket
                m_oThread = new System.Threading.Thread(LeerSocket);
                m_oThread.Start();

                // Connection opened
                m_bIsOpen = true;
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

        // Disconnect method
        public byte Disconnect()
        {
            byte DisconnectRet = default;
            try
            {

                // Stop the thread to monitor the socket
                if (!(m_oThread == null))
                {
                    m_oThread.Abort();
                    m_oThread = null;
                }

                // Close the socket
                if (!(m_oSocket == null))
                {
                    m_oSocket.Close();
                    m_oSocket = null;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;

                // Socket closed
                m_bIsOpen = false;
                DisconnectRet = (byte)255;
                ProjectData.ClearProjectError();
                return DisconnectRet;
            }

            // Socket closed
            m_bIsOpen = false;
            return 0;             // normal exit
        }

        // Write data method
        public byte SendData(string Datos, string sRemHost = "", int iRemPort = 0)
        {
            byte SendDataRet = default;
            // Return value not 0 on failure

            // Socket closed
            if (!m_bIsOpen)
            {
                return 1;
            }
            try
            {
                if ((Operators.CompareString(sRemHost, "", false) == 0))
                {
                    sRemHost = m_sRemHost;
                }
                if (iRemPort == 0)
                {
                    iRemPort = m_iRemPort;
                }
                // Get remote IP and port from parameters
                var ipep = new IPEndPoint(IPAddress.Parse(sRemHost), iRemPort);

                // Convert string into byte array
                var iDatos = System.Text.Encoding.GetEncoding(28591).GetBytes(Datos);

                // Send datagram
                if (!(m_oSocket == null))
                {
                    m_oSocket.SendTo(iDatos, iDatos.Length, SocketFlags.None, ipep);
                }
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
            return m_bIsOpen;
        }

        // The thread monitoring method
        private void LeerSocket()
        {
            var ipep = new IPEndPoint(IPAddress.Any, 0);
            var iBlanco = new byte[3];
            iBlanco[0] = 0x6;
            iBlanco[1] = 0x6;
            iBlanco[2] = 0x6;

            // Get any data from the socket
            while (true)
            {
                SocketError iRetVal = SocketError.Success;
                try
                {

                    // Prepare array
                    byte[] iDatos;
                    iDatos = new byte[m_iMaxLonDatagrama + 1];

                    // Get the data waiting
                    int iRcvCount = m_oSocket.Receive(iDatos);
                    {
                        DataReceivedEventHandler DataReceivedEvent = default;

                        // Raise the DataReceived event
                        DataReceivedEvent = this.DataReceivedEvent;
                        if (DataReceivedEvent != null)
                        {
                            DataReceivedEvent(System.Text.Encoding.GetEncoding(28591).GetString(iDatos, 0, iRcvCount));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A reset reported for an earlier datagram does not end receiving
                    if (ex is SocketException && ((SocketException)ex).SocketErrorCode == SocketError.ConnectionReset)
                    {
                        continue;
                    }

                    // Something serious wrong , The socket has been closed
                    ProjectData.SetProjectError(ex);
                    var e = ex;
                    var oSocket = m_oSocket;
                    if (oSocket != null)
                    {
                        oSocket.Close();
                    }
                    m_bIsOpen = false;
                    {
                        UDPCloseEventHandler UDPCloseEvent = default;

                        // Raise the UDPClose event
                        UDPCloseEvent = this.UDPCloseEvent;
                        if (UDPCloseEvent != null)
                        {
                            UDPCloseEvent();
                        }
                    }
                    ProjectData.ClearProjectError();
                    break;
                }
            }
        }
    }
    internal struct CtrlTrama
    {
        public bool bOcupat;
        public byte uiAppId;
        public byte uiNodeId;
        public byte uiIdTrama;
        public string sTrama;
        public string sETB;
        public byte uiTimeOut;        // Temps de reposta del trama
        public byte uiNumRetry;
    }
    internal struct ListClientTCP
    {
        public bool bOcupat;
        public byte uiAppId;
        public byte uiNodeId;
        public int uiTimeOut;         // Temps de reposta del trama
        public string sDataReb;
    }
    internal struct ListNodeUDP
    {
        public bool bOcupat;
        public byte uiAppId;
        public byte uiNodeId;
        public string sIPAddress;
        public int iPort;
    }
    internal struct ParamNode
    {
        public byte bytHard;
        public byte bytModel;
    }
}
