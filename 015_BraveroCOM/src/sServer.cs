using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using static Microsoft.VisualBasic.Conversion;
using static Microsoft.VisualBasic.FileIO.FileSystem;
using static Microsoft.VisualBasic.Information;
using static Microsoft.VisualBasic.Interaction;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;



namespace Bravero
{
    class ServerTCP
    {
        private TcpListener m_oServerTCP;

        private Thread m_oThread;
        private bool m_bServerRun;
        private bool m_bServerExit;
        private int m_iMaxLonDatagrama;

        private const byte MAX_LIST_NODE = 250;


        private struct ListClientTCP
        {
            public bool bOcupat;

            public int uiTimeOut;

            public string sDataReb;
        }


        public delegate void ServerErrorEventHandler(int Number, string Description);

        public event ServerErrorEventHandler ServerError
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            add
            {
                ServerErrorEvent = (ServerErrorEventHandler)Delegate.Combine(ServerErrorEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            remove
            {
                ServerErrorEvent = (ServerErrorEventHandler)Delegate.Remove(ServerErrorEvent, value);
            }
        }

        public delegate void ClosedEventHandler();

        public event ClosedEventHandler Closed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            add
            {
                ClosedEvent = (ClosedEventHandler)Delegate.Combine(ClosedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            remove
            {
                ClosedEvent = (ClosedEventHandler)Delegate.Remove(ClosedEvent, value);
            }
        }

        public delegate void NodeConnectedEventHandler(int Index);

        public event NodeConnectedEventHandler NodeConnected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            add
            {
                NodeConnectedEvent = (NodeConnectedEventHandler)Delegate.Combine(NodeConnectedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            remove
            {
                NodeConnectedEvent = (NodeConnectedEventHandler)Delegate.Remove(NodeConnectedEvent, value);
            }
        }

        public delegate void NodeDataArrivalEventHandler(int Index, string Data);

        public event NodeDataArrivalEventHandler NodeDataArrival
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            add
            {
                NodeDataArrivalEvent = (NodeDataArrivalEventHandler)Delegate.Combine(NodeDataArrivalEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            remove
            {
                NodeDataArrivalEvent = (NodeDataArrivalEventHandler)Delegate.Remove(NodeDataArrivalEvent, value);
            }
        }

        public delegate void NodeDisconnectedEventHandler(int Index);

        public event NodeDisconnectedEventHandler NodeDisconnected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            add
            {
                NodeDisconnectedEvent = (NodeDisconnectedEventHandler)Delegate.Combine(NodeDisconnectedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            remove
            {
                NodeDisconnectedEvent = (NodeDisconnectedEventHandler)Delegate.Remove(NodeDisconnectedEvent, value);
            }
        }
        public delegate void NodeErrorEventHandler(int Index, int Number, string Description);
        public event NodeErrorEventHandler NodeError
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            add
            {
                NodeErrorEvent = (NodeErrorEventHandler)Delegate.Combine(NodeErrorEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            remove
            {
                NodeErrorEvent = (NodeErrorEventHandler)Delegate.Remove(NodeErrorEvent, value);
            }
        }


        private ServerErrorEventHandler ServerErrorEvent;

        private ClosedEventHandler ClosedEvent;

        private NodeConnectedEventHandler NodeConnectedEvent;

        private NodeDataArrivalEventHandler NodeDataArrivalEvent;

        private NodeDisconnectedEventHandler NodeDisconnectedEvent;

        private NodeErrorEventHandler NodeErrorEvent;

        TcpClient[] m_oClientTCP;


        NetworkStream[] m_sClientTCP;

        private ListClientTCP[] m_lClientTCP;
        Thread[] m_tClientTCP;

        public ServerTCP()
        {
            m_oClientTCP = new System.Net.Sockets.TcpClient[251];
            m_sClientTCP = new System.Net.Sockets.NetworkStream[251];
            m_lClientTCP = new ListClientTCP[251];
            m_tClientTCP = new System.Threading.Thread[251];
            m_iMaxLonDatagrama = 1100;
            m_bServerRun = false;
            m_bServerExit = false;
        }

        public byte Connect(int iLocalPort)
        {
            if (m_bServerRun) { return 1; }

            m_bServerRun = true;
            m_bServerExit = false;

            byte result;
            try
            {
                m_oServerTCP = new TcpListener(IPAddress.Any, iLocalPort);

                m_oServerTCP.Start();

                m_oThread = new Thread(new ThreadStart(ReadRequests));

                m_oThread.Start();

                result = 0;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ServerErrorEvent?.Invoke(1, (ex2.InnerException ?? ex2).Message.ToString());
                m_bServerRun = false;
                result = 255;
                ProjectData.ClearProjectError();
            }

            return result;
        }

        public byte Disconnect()
        {
            byte B = 0;
            if (m_oServerTCP != null)
            {
                m_oServerTCP.Stop();
                m_oServerTCP = null;
                m_bServerRun = false;
                B = 1;
            }

            if (m_oThread != null) { m_oThread.Abort(); m_oThread = null; }

            int Index = 0;
            do
            {
                Client_Disconnect(Index);
                Index = checked(Index + 1);
            }
            while (Index <= 250);

            if (B == 1)
            {
                ClosedEvent?.Invoke();
            }

            return B;
        }

        public bool IsReady()
        {
            return m_bServerRun;
        }

        public byte SendData(int Index, string Data)
        {
            ProjectData.ClearProjectError();
            byte result;
            try
            {
                byte[] array = Encoding.ASCII.GetBytes(Data);
                if (m_sClientTCP[Index] != null)
                {
                    m_sClientTCP[Index].Write(array, 0, array.Length);
                }
                result = 0;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                result = 255;
                ProjectData.ClearProjectError();
            }

            return result;
        }







        private void ReadRequests()
        {
            while (!m_bServerExit)
            {
                try
                {
                    if (m_oServerTCP == null) { break; }

                    if (m_oServerTCP.Pending())
                    {
                        Client_Connect();
                    }

                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    ProjectData.ClearProjectError();
                    break;
                }
            }

            ClosedEvent?.Invoke();
        }

        private void Client_Connect()
        {
            int Index = 1;
            do
            {
                if (!m_lClientTCP[Index].bOcupat)
                {
                    Client_Disconnect(Index);
                    m_lClientTCP[Index].bOcupat = true;
                    m_oClientTCP[Index] = m_oServerTCP.AcceptTcpClient();
                    m_sClientTCP[Index] = m_oClientTCP[Index].GetStream();
                    m_tClientTCP[Index] = new Thread(new ParameterizedThreadStart(Client_ReadThread));
                    m_tClientTCP[Index].Start(Index);
                    break;
                }
                Index = checked(Index + 1);
            }
            while (Index <= 250);

        }

        private void Client_Disconnect(int Index)
        {
            if (m_tClientTCP[Index] != null)
            {
                m_tClientTCP[Index].Abort();
                m_tClientTCP[Index] = null;
            }

            if (m_sClientTCP[Index] != null)
            {
                m_sClientTCP[Index].Close();
                m_sClientTCP[Index] = null;
            }

            if (m_oClientTCP[Index] != null)
            {
                m_oClientTCP[Index].Close();
                m_oClientTCP[Index] = null;
            }

            m_lClientTCP[Index].bOcupat = false;
        }

        private void Client_Read(int Index)
        {
            NodeConnectedEvent?.Invoke(Index);


            while (true)
            {
                try
                {
                    byte[] Buffer = new byte[checked(m_iMaxLonDatagrama + 1)];
                    int Length = m_sClientTCP[Index].Read(Buffer, 0, Buffer.Length);
                    if (Length > 0)
                    {
                        NodeDataArrivalEvent?.Invoke(Index, Strings.Mid(Encoding.ASCII.GetString(Buffer), 1, Length));
                    }
                    else
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    ProjectData.ClearProjectError();
                    break;
                }
            }

            if (m_sClientTCP[Index] != null)
            {
                m_sClientTCP[Index].Close();
                m_sClientTCP[Index] = null;
            }
            if (m_oClientTCP[Index] != null)
            {
                m_oClientTCP[Index].Close();
                m_oClientTCP[Index] = null;
            }
            m_lClientTCP[Index].bOcupat = false;


            NodeDisconnectedEvent?.Invoke(Index);
        }

        [DebuggerStepThrough]
        private void Client_ReadThread(object oIndex)
        {
            Client_Read(Conversions.ToInteger(oIndex));
        }





    }
}
