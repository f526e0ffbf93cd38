/*
 * Sends and receives addressed frames, written as hexadecimal text, between this host and nodes
 * identified by an application id and a node id, over the clients of a TCP server or over a UDP
 * socket. SendTrama builds a frame, records it in the outgoing tracking table and sends it through
 * EnviaTrama, which tries a matching TCP client first and falls back to UDP. Incoming UDP
 * datagrams and TCP characters are reassembled into frames and passed to RebTrama, which clears
 * acknowledged outgoing entries, acknowledges data frames, filters out repeats through the
 * incoming table and raises AnsTrama. A 100 ms timer counts down both tables, which drives
 * resends, NodeTimeOut and the end of the repeat filter. Socket callbacks, the timer, SendTrama
 * and ClosePort take m_oLock around the tables and the client list, and events are raised while
 * that lock is held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace Bravero
{
	public class KSP
	{
		private const string strCTLVER = "VER 2.00";

		private UDPClient _m_oUDPSocket;

		private ServerTCP _m_oTCPServer;

		private Timer _m_oTimer;

		private const byte MAX_LIST_NODE = 250;

		/// <summary>
		/// Node slots for UDP addressing, filled by SetUpNode; slot 0 is cleared but never chosen.
		/// </summary>
		private ListNodeUDP[] m_cListNodeNB;

		/// <summary>
		/// Per-connection TCP state indexed by the server's client index 1..250: the receive
		/// buffer, the identified ids (255 while unknown) and a live counter.
		/// </summary>
		private ListClientTCP[] m_cListClientTCP;

		private const int LIVE_TCP = 450;

		private const byte ITSERIE = 2;

		private const byte FTSERIE = 3;

		private const byte XON = 17;

		private const byte XOFF = 19;

		private const int TMAXARG = 100 + 730;

		/// <summary>
		/// Rolling frame label, seeded randomly in the constructor and advanced by GetNewEtiq,
		/// which keeps it in 0..126.
		/// </summary>
		private int m_iNumTrama;

		/// <summary>
		/// Tuning values copied from the constants and changeable through SetConfigOCX. Timeouts
		/// are counted in 100 ms timer ticks, and each value is cast to a byte with overflow
		/// checking when a table entry is loaded, so it must stay within 0..255.
		/// </summary>
		private int m_iKSP_RetryNum;

		private int m_iKSP_RetryTOut;

		private int m_iKSP_RebTOut;

		private const int KSP_RETRY_NUM = 3;

		private const int KSP_RETRY_TOUT = 40;

		private const int KSP_REB_TOUT = 70;

		private int m_iKSP_TCPTOut;

		private const int KSP_TCP_TOUT = 40;

		private const int MAX_CTRL_TRAMA = 1500;

		/// <summary>
		/// Outgoing frames waiting for an acknowledgement; slots 1..1500 are used and slot 0 stays
		/// empty.
		/// </summary>
		private CtrlTrama[] cCtrlEnvTrama;

		/// <summary>
		/// Recently received data frames, kept for m_iKSP_RebTOut ticks so that a repeat with the
		/// same label and data is acknowledged but not raised again.
		/// </summary>
		private CtrlTrama[] cCtrlRebTrama;

		/// <summary>
		/// Guards the tracking tables and the TCP client list against the timer thread and socket
		/// callbacks. lock is reentrant, so an event handler running under it may call SendTrama on
		/// the same thread.
		/// </summary>
		private readonly object m_oLock = new object();

		public delegate void AnsTramaEventHandler(byte uiAppId, byte uiNodeId, string sData, string sExtraData);

		public delegate void NodeConnectedEventHandler(byte uiAppId, byte uiNodeId, byte uiCode1, byte uiCode2);

		public delegate void NodeDisconnectedEventHandler(byte uiAppId, byte uiNodeId);

		public delegate void NodeTimeOutEventHandler(byte uiAppId, byte uiNodeId);

		private AnsTramaEventHandler AnsTramaEvent;

		private NodeConnectedEventHandler NodeConnectedEvent;

		private NodeDisconnectedEventHandler NodeDisconnectedEvent;

		private NodeTimeOutEventHandler NodeTimeOutEvent;

		private UDPClient m_oUDPSocket
		{
			get
			{
				return this._m_oUDPSocket;
			}
			
			set
			{
				// The handler is detached before the socket is replaced so the old socket no
				// longer calls this instance. A new delegate for the same method and target
				// compares equal, so the removal finds the one added earlier.
				UDPClient.DataReceivedEventHandler dataReceivedHandler = new UDPClient.DataReceivedEventHandler(this.m_oUDPSocket_DataReceived);
				if (this._m_oUDPSocket != null)
				{
					this._m_oUDPSocket.DataReceived -= dataReceivedHandler;
				}

				this._m_oUDPSocket = value;
				if (this._m_oUDPSocket != null)
				{
					this._m_oUDPSocket.DataReceived += dataReceivedHandler;
				}
			}
		}

		private ServerTCP m_oTCPServer
		{
			get
			{
				return this._m_oTCPServer;
			}
			
			set
			{
				// Same detach-then-attach pattern as the UDP socket, applied to all three server
				// events.
				ServerTCP.NodeDataArrivalEventHandler dataArrivalHandler = m_oTCPServer_NodeDataArrival;
				ServerTCP.NodeDisconnectedEventHandler disconnectedHandler = m_oTCPServer_NodeDisconnected;
				ServerTCP.NodeConnectedEventHandler connectedHandler = m_oTCPServer_NodeConnected;
				if (this._m_oTCPServer != null)
				{
					this._m_oTCPServer.NodeDataArrival -= dataArrivalHandler;
					this._m_oTCPServer.NodeDisconnected -= disconnectedHandler;
					this._m_oTCPServer.NodeConnected -= connectedHandler;
				}

				this._m_oTCPServer = value;
				if (this._m_oTCPServer != null)
				{
					this._m_oTCPServer.NodeDataArrival += dataArrivalHandler;
					this._m_oTCPServer.NodeDisconnected += disconnectedHandler;
					this._m_oTCPServer.NodeConnected += connectedHandler;
				}
			}
		}

		private Timer m_oTimer
		{
			get
			{
				return this._m_oTimer;
			}
			
			set
			{
				ElapsedEventHandler elapsedHandler = m_oTimer_Elapsed;
				if (this._m_oTimer != null)
				{
					this._m_oTimer.Elapsed -= elapsedHandler;
				}

				this._m_oTimer = value;
				if (this._m_oTimer != null)
				{
					this._m_oTimer.Elapsed += elapsedHandler;
				}
			}
		}

		public event AnsTramaEventHandler AnsTrama
		{
			
			add
			{
				this.AnsTramaEvent = (AnsTramaEventHandler)Delegate.Combine(this.AnsTramaEvent, value);
			}
			
			remove
			{
				this.AnsTramaEvent = (AnsTramaEventHandler)Delegate.Remove(this.AnsTramaEvent, value);
			}
		}

		public event NodeConnectedEventHandler NodeConnected
		{
			
			add
			{
				this.NodeConnectedEvent = (NodeConnectedEventHandler)Delegate.Combine(this.NodeConnectedEvent, value);
			}
			
			remove
			{
				this.NodeConnectedEvent = (NodeConnectedEventHandler)Delegate.Remove(this.NodeConnectedEvent, value);
			}
		}

		public event NodeDisconnectedEventHandler NodeDisconnected
		{
			
			add
			{
				this.NodeDisconnectedEvent = (NodeDisconnectedEventHandler)Delegate.Combine(this.NodeDisconnectedEvent, value);
			}
			
			remove
			{
				this.NodeDisconnectedEvent = (NodeDisconnectedEventHandler)Delegate.Remove(this.NodeDisconnectedEvent, value);
			}
		}

		public event NodeTimeOutEventHandler NodeTimeOut
		{
			
			add
			{
				this.NodeTimeOutEvent = (NodeTimeOutEventHandler)Delegate.Combine(this.NodeTimeOutEvent, value);
			}
			
			remove
			{
				this.NodeTimeOutEvent = (NodeTimeOutEventHandler)Delegate.Remove(this.NodeTimeOutEvent, value);
			}
		}

		/// <summary>
		/// The arrays get one extra slot so indices 1..250 and 1..1500 can be used directly. The
		/// timer starts at once but does no work until a transport is open.
		/// </summary>
		public KSP()
		{
			this.m_cListNodeNB = new ListNodeUDP[251];
			this.m_cListClientTCP = new ListClientTCP[251];
			this.cCtrlEnvTrama = new CtrlTrama[1501];
			this.cCtrlRebTrama = new CtrlTrama[1501];
			this.m_iKSP_RetryNum = KSP_RETRY_NUM;
			this.m_iKSP_RetryTOut = KSP_RETRY_TOUT;
			this.m_iKSP_RebTOut = KSP_REB_TOUT;
			this.m_iKSP_TCPTOut = KSP_TCP_TOUT;
			this.m_oUDPSocket = new UDPClient();
			this.m_oTCPServer = new ServerTCP();
			this.ResetNodeList();
			this.ResetClientList();
			this.m_oTimer = new Timer();
			this.m_oTimer.Interval = 100;
			this.m_oTimer.Enabled = true;
			Microsoft.VisualBasic.VBMath.Randomize();
			// Rnd returns a value in [0, 1), so the seed is 0..128; GetNewEtiq reduces it modulo
			// 127 before its first use.
			this.m_iNumTrama = (int)System.Math.Round((double)(128f * Microsoft.VisualBasic.VBMath.Rnd()));
		}

		public string GetVersion()
		{
			string sVersion = "VER 2.00";
			return sVersion;
		}

		/// <summary>
		/// Sets one tuning value by name, matched case-sensitively; returns 0 for a known name and
		/// 6 otherwise. A new retry timeout reaches pending entries at their next reload, while a
		/// new retry count affects only entries created later.
		/// </summary>
		public byte SetConfigOCX(string sParam, int iValue)
		{
			byte result = 0;
			string sName = sParam;
			if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(sName, "KSP_RETRY_TOUT", false) == 0)
			{
				this.m_iKSP_RetryTOut = iValue;
			}
			else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(sName, "KSP_RETRY_NUM", false) == 0)
			{
				this.m_iKSP_RetryNum = iValue;
			}
			else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(sName, "KSP_REB_T_TOUT", false) == 0)
			{
				this.m_iKSP_RebTOut = iValue;
			}
			else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(sName, "KSP_TCP_TOUT", false) == 0)
			{
				this.m_iKSP_TCPTOut = iValue;
			}
			else
			{
				result = 6;
			}

			return result;
		}

		/// <summary>
		/// The arguments are passed to Connect in remote, local order.
		/// </summary>
		public byte OpenPortUDP(string sUDPAddress, int iLocalPort = 6001, int iRemotePort = 6000)
		{
			return this.m_oUDPSocket.Connect(sUDPAddress, iRemotePort, iLocalPort);
		}

		private byte ClosePortUDP()
		{
			return this.m_oUDPSocket.Disconnect();
		}

		public byte OpenServerTCP(int iLocalPort)
		{
			return this.m_oTCPServer.Connect(iLocalPort);
		}

		public byte CloseServerTCP()
		{
			return this.m_oTCPServer.Disconnect();
		}

		/// <summary>
		/// Closes only the UDP socket; the TCP server stays up until CloseServerTCP. Both tracking
		/// tables are cleared, so pending resends and the repeat filter are dropped.
		/// </summary>
		public byte ClosePort()
		{
			byte result = this.ClosePortUDP();
			lock (this.m_oLock)
				this.CtrlTramaReset();
			return result;
		}

		/// <summary>
		/// True when at least one of the two transports is usable.
		/// </summary>
		public bool IsOpen()
		{
			if (!this.m_oTCPServer.IsReady() & !this.m_oUDPSocket.IsOpen())
			{
				return false;
			}

			return true;
		}

		public byte ResetNodeList()
		{
			int i;
			byte result = 0;
			i = 0;
			do
			{
				this.m_cListNodeNB[i].bOcupat = false;
				this.m_cListNodeNB[i].sIPAddress = "";
				this.m_cListNodeNB[i].uiAppId = 0;
				this.m_cListNodeNB[i].uiNodeId = 0;
				i = checked(i + 1);
			}
			while (i <= 250);
			return result;
		}

		/// <summary>
		/// Marks client slots 1..250 free and unidentified; 255 in uiAppId means no frame has yet
		/// said which node the client is.
		/// </summary>
		private byte ResetClientList()
		{
			int i = 1;
			do
			{
				this.m_cListClientTCP[i].uiAppId = byte.MaxValue;
				this.m_cListClientTCP[i].uiNodeId = byte.MaxValue;
				this.m_cListClientTCP[i].bOcupat = false;
				i = checked(i + 1);
			}
			while (i <= 250);
			byte result = default(byte);
			return result;
		}

		/// <summary>
		/// Stores or updates the UDP address of a node. Returns 1 when neither transport is open, 0
		/// on success, 0 without storing anything when sIPAddress is empty, and 11 when every slot
		/// is taken.
		/// </summary>
		public byte SetUpNode(byte uiAppId, byte uiNodeId, string sIPAddress = "", int iPort = 0)
		{
			if (!this.m_oUDPSocket.IsOpen() & !this.m_oTCPServer.IsReady())
			{
				return 1;
			}
			else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(sIPAddress, "", false) == 0)
			{
				return 0;
			}

			// EsNodeEsp uses 0 to mean not found, which is why slot 0 never holds a node.
			int iNodeActual = this.EsNodeEsp(uiAppId, uiNodeId);
			if (iNodeActual == 0)
			{
				// The loop does not stop at the first free slot, so the highest free index wins:
				// with slots 1..3 taken and the rest free, slot 250 is chosen.
				int i = 1;
				do
				{
					if (!this.m_cListNodeNB[i].bOcupat)
					{
						iNodeActual = i;
					}
					i = checked(i + 1);
				}
				while (i <= 250);
			}

			if (iNodeActual == 0)
			{
				return 11;
			}

			this.m_cListNodeNB[iNodeActual].sIPAddress = sIPAddress;
			this.m_cListNodeNB[iNodeActual].iPort = iPort;
			this.m_cListNodeNB[iNodeActual].uiAppId = uiAppId;
			this.m_cListNodeNB[iNodeActual].uiNodeId = uiNodeId;
			this.m_cListNodeNB[iNodeActual].bOcupat = true;
			return 0;
		}

		/// <summary>
		/// Builds a data frame for the node, registers it for retries and sends it. Returns 1 when
		/// no transport is open, 10 when the node already has an unacknowledged frame or the table
		/// is full, 255 on an exception, and otherwise EnviaTrama's result. The frame stays
		/// registered even if the first send fails, so the timer resends it.
		/// </summary>
		public byte SendTrama(byte uiAppId, byte uiNodeId, string sData, string sExtraData = "")
		{
			Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			string sTramaAUX;
			string sTrama;
			string EtX;
			byte Resultat;
			lock (this.m_oLock)
			try
			{
				if (!this.m_oTCPServer.IsReady() & !this.m_oUDPSocket.IsOpen())
				{
					Resultat = 1;
				} else
				{
					// The address field is appId*256+nodeId in four hex digits: appId 1 and nodeId
					// 5 give 261, which is hex 105, padded to 0105.
					sTramaAUX = Microsoft.VisualBasic.Strings.Right("0000" + Microsoft.VisualBasic.Conversion.Hex(Microsoft.VisualBasic.Conversion.Val(uiAppId) * 256.0 + Microsoft.VisualBasic.Conversion.Val(uiNodeId)), 4);
					// The length counts the label byte plus the data. Right keeps only two hex
					// digits, so the field holds values up to FF; data "AB" gives 3, written 03.
					string sLong = Microsoft.VisualBasic.Strings.Right("00" + Microsoft.VisualBasic.Conversion.Hex(checked(Microsoft.VisualBasic.Strings.Len(sData) + 1)), 2);
					// Layout is address, type F8, length, label, then the data as hex, so the
					// example above starts 0105F803 followed by the label.
					sTrama = sTramaAUX + "F8" + sLong + this.GetNewEtiq();
					sTrama += KLib.Bin2Hex(sData);
					EtX = "";
					// Extra data is prefixed by its character count in four hex digits; "XY" gives
					// 0002 followed by its hex.
					if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(sExtraData, "", false) != 0)
					{
						EtX += Microsoft.VisualBasic.Strings.Right("0000" + Microsoft.VisualBasic.Conversion.Hex(Microsoft.VisualBasic.Strings.Len(sExtraData)), 4);
						EtX += KLib.Bin2Hex(sExtraData);
					}

					Resultat = this.IniCtrlEnvTrama(uiAppId, uiNodeId, sTrama, EtX);
					if (Resultat == 0)
					{
						Resultat = this.EnviaTrama(uiAppId, uiNodeId, sTrama, EtX);
					}

				}
			}
			catch (Exception ex)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				Resultat = byte.MaxValue;
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}

			return Resultat;
		}

		/// <summary>
		/// Sends a frame that is already built. TCP is tried first when the server is ready; if no
		/// identified client matches or the TCP send fails, the frame goes by UDP when that socket
		/// is open. Returns 0 on a TCP success, 1 when no usable transport was found, and otherwise
		/// UDP's code.
		/// </summary>
		private byte EnviaTrama(byte uiAppId, byte uiNodeId, string sTrama, string sETB)
		{
			byte bAux = 1;
			if (this.m_oTCPServer.IsReady() && this.SendTramaServerTCP(uiAppId, uiNodeId, sTrama, sETB) == 0)
			{
				return 0;
			}

			if (this.m_oUDPSocket.IsOpen())
			{
				// UDP carries the frame as raw characters rather than hex text, and extra data
				// follows character 23 and "&b"; RebTramaUDP looks for this separator.
				string sData = KLib.Hex2Bin(sTrama);
				if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(sETB, "", false) != 0)
				{
					sData = sData + Conversions.ToString(Strings.ChrW(23)) + "&b" + KLib.Hex2Bin(sETB);
				}

				int iNodeActual = this.EsNodeEsp(uiAppId, uiNodeId);
				if (iNodeActual != 0)
				{
					bAux = this.m_oUDPSocket.SendData(sData, m_cListNodeNB[iNodeActual].sIPAddress, m_cListNodeNB[iNodeActual].iPort);
				}
				else
				{
					// A node without a SetUpNode entry is sent with an empty address and port 0,
					// which leaves the destination to UDPClient.
					bAux = this.m_oUDPSocket.SendData(sData, "", 0);
				}
			}
			return bAux;
		}

		/// <summary>
		/// Finds the first client slot identified as this node and wraps the hex frame as STX,
		/// frame, checksum, ETX. With extra data the layout is STX, frame, checksum, ETB (23),
		/// extra, its checksum, ETX. Returns 250 when no client matches.
		/// </summary>
		private byte SendTramaServerTCP(byte uiAppId, byte uiNodeId, string sTrama, string sETB)
		{
			int i;
			string sData;
			byte Resultat = 250;
			i = 1;
			do
			{
				if (this.m_cListClientTCP[i].bOcupat && (int)uiAppId == (int)this.m_cListClientTCP[i].uiAppId & (int)uiNodeId == (int)this.m_cListClientTCP[i].uiNodeId)
				{
					if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(sETB, "", false) == 0)
					{
						sData = Conversions.ToString(Strings.ChrW(2)) + sTrama + this.CalcCRC(sTrama) + Conversions.ToString(Strings.ChrW(3));
					}
					else
					{
						string[] aParts = new string[]{
							Conversions.ToString(Strings.ChrW(2)), sTrama, this.CalcCRC(sTrama), Conversions.ToString(Strings.ChrW(23)), sETB, this.CalcCRC(sETB), Conversions.ToString(Strings.ChrW(3))
						};
						sData = string.Concat(aParts);
					}
					return this.m_oTCPServer.SendData(i, sData);
				}
				i = checked(i + 1);
			}
			while (i <= 250);
			return Resultat;
		}

		/// <summary>
		/// Linear search over node slots 0..250 that stops at the first match; 0 means not found.
		/// </summary>
		private int EsNodeEsp(byte uiAppId, byte uiNodeId)
		{
			int iNodeActual;
			int i = 0;
			iNodeActual = 0;
			while (i <= 250 & iNodeActual == 0)
			{
				if (this.m_cListNodeNB[i].bOcupat && (int)this.m_cListNodeNB[i].uiAppId == (int)uiAppId & (int)this.m_cListNodeNB[i].uiNodeId == (int)uiNodeId)
				{
					iNodeActual = i;
				}
				i = checked(i + 1);
			}
			return iNodeActual;
		}

		/// <summary>
		/// The datagram is turned into hex text first, so UDP and TCP frames share RebTrama.
		/// </summary>
		private void m_oUDPSocket_DataReceived(string sData)
		{
			sData = KLib.Bin2Hex(sData);
			lock (this.m_oLock)
				this.RebTramaUDP(sData);
		}

		/// <summary>
		/// Cuts one frame and its optional extra data out of a hex datagram. The length byte in hex
		/// digits 7-8 counts the label and data bytes, so the frame spans 8 + 2*length digits; a
		/// length of 03 gives 14 digits.
		/// </summary>
		private void RebTramaUDP(string sData)
		{
			int iLongitudTrama;
			string sTrama = "";
			string sETB = "";
			iLongitudTrama = (int)System.Math.Round(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(sData, 7, 2)));
			iLongitudTrama = iLongitudTrama * 2 + 8;
			sTrama = Microsoft.VisualBasic.Strings.Mid(sData, 1, iLongitudTrama);
			// 172662 is character 23 followed by "&b" in hex, the separator EnviaTrama writes
			// before extra data; the four digits after it give the extra length in characters.
			if (Microsoft.VisualBasic.Strings.Len(sData) > iLongitudTrama && Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Microsoft.VisualBasic.Strings.Mid(sData, iLongitudTrama + 1, 6), "172662", false) == 0)
			{
				int tamETB = (int)System.Math.Round(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(sData, iLongitudTrama + 1 + 6, 4) + "&"));
				// sETB keeps only the extra bytes without their length prefix, matching what
				// RebTramaSvr passes on.
				sETB = Microsoft.VisualBasic.Strings.Mid(sData, iLongitudTrama + 1 + 6 + 4, tamETB * 2);
			}

			this.RebTrama(sTrama, sETB);
		}

		/// <summary>
		/// A new TCP connection takes its slot but stays unidentified (255) until its first valid
		/// frame, and its live counter starts at LIVE_TCP.
		/// </summary>
		private void m_oTCPServer_NodeConnected(int Index)
		{
			lock (this.m_oLock)
			{
				this.m_cListClientTCP[Index].sDataReb = "";
				this.m_cListClientTCP[Index].uiAppId = byte.MaxValue;
				this.m_cListClientTCP[Index].uiNodeId = byte.MaxValue;
				this.m_cListClientTCP[Index].uiTimeOut = LIVE_TCP;
				this.m_cListClientTCP[Index].bOcupat = true;
			}
		}

		private void m_oTCPServer_NodeDisconnected(int Index)
		{
			lock (this.m_oLock)
				this.NodeDisconnectedLocked(Index);
		}

		/// <summary>
		/// Runs under m_oLock. NodeDisconnected is raised only for clients that had identified
		/// themselves, and the slot is then freed.
		/// </summary>
		private void NodeDisconnectedLocked(int Index)
		{
			if ((int)this.m_cListClientTCP[Index].uiAppId != 255)
			{
				NodeDisconnectedEventHandler nodeDisconnectedEvent = this.NodeDisconnectedEvent;
				if (nodeDisconnectedEvent != null)
				{
					nodeDisconnectedEvent(this.m_cListClientTCP[Index].uiAppId, this.m_cListClientTCP[Index].uiNodeId);
				}
			}

			this.m_cListClientTCP[Index].sDataReb = "";
			this.m_cListClientTCP[Index].uiAppId = byte.MaxValue;
			this.m_cListClientTCP[Index].uiNodeId = byte.MaxValue;
			this.m_cListClientTCP[Index].uiTimeOut = 0;
			this.m_cListClientTCP[Index].bOcupat = false;
		}

		/// <summary>
		/// Index 0 is ignored. Each arrival refreshes the client's live counter, and the data is
		/// fed one character at a time, so a frame may be split across arrivals or several may
		/// arrive together.
		/// </summary>
		private void m_oTCPServer_NodeDataArrival(int Index, string Data)
		{
			lock (this.m_oLock)
			if (Index != 0)
			{
				this.m_cListClientTCP[Index].uiTimeOut = LIVE_TCP;
				int iLen = Microsoft.VisualBasic.Strings.Len(Data);
				for (int i = 1; i <= iLen; i = checked(i + 1))
				{
					this.OnRxCharSvr(Index, Microsoft.VisualBasic.Strings.Mid(Data, i, 1));
				}
			}
		}

		/// <summary>
		/// STX (2) starts a new buffer and drops any partial one. Every other character is
		/// appended, and ETX (3) hands the whole STX..ETX text to RebTramaSvr and clears the
		/// buffer. Text gathered without a leading STX is rejected there.
		/// </summary>
		private void OnRxCharSvr(int Index, string sData)
		{
			if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(sData, Conversions.ToString(Strings.ChrW(2)), false) == 0)
			{
				this.m_cListClientTCP[Index].sDataReb = sData;
			}
			else
			{
				this.m_cListClientTCP[Index].sDataReb = this.m_cListClientTCP[Index].sDataReb + sData;
				if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(sData, Conversions.ToString(Strings.ChrW(3)), false) == 0)
				{
					this.RebTramaSvr(Index, this.m_cListClientTCP[Index].sDataReb);
					this.m_cListClientTCP[Index].sDataReb = "";
				}
			}
		}

		/// <summary>
		/// Accepts text longer than 15 characters that starts with STX and ends with ETX. An
		/// unidentified client takes its application id and node id from the first two hex pairs of
		/// its first frame.
		/// </summary>
		private void RebTramaSvr(int Index, string sData)
		{
			if (Microsoft.VisualBasic.Strings.Len(sData) > 15 && Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Microsoft.VisualBasic.Strings.Mid(sData, 1, 1), Conversions.ToString(Strings.ChrW(2)), false) == 0 & Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Microsoft.VisualBasic.Strings.Mid(sData, Microsoft.VisualBasic.Strings.Len(sData), 1), Conversions.ToString(Strings.ChrW(3)), false) == 0)
			{
				if ((int)this.m_cListClientTCP[Index].uiAppId == 255)
				{
					this.m_cListClientTCP[Index].uiAppId = (byte)System.Math.Round(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(sData, 2, 2)));
					this.m_cListClientTCP[Index].uiNodeId = (byte)System.Math.Round(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(sData, 4, 2)));
					this.m_cListClientTCP[Index].bOcupat = true;
				}

				// Characters 6-9 equal to 8202 mark a connection frame; the next two hex pairs are
				// passed to NodeConnected as uiCode1 and uiCode2.
				if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Microsoft.VisualBasic.Strings.Mid(sData, 6, 4), "8202", false) == 0)
				{
					byte uiCode1 = (byte)System.Math.Round(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(sData, 10, 2)));
					byte uiCode2 = (byte)System.Math.Round(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(sData, 12, 2)));
					NodeConnectedEventHandler nodeConnectedEvent = this.NodeConnectedEvent;
					if (nodeConnectedEvent != null)
					{
						nodeConnectedEvent(this.m_cListClientTCP[Index].uiAppId, this.m_cListClientTCP[Index].uiNodeId, uiCode1, uiCode2);
					}
				}

				// Every F0 frame from a TCP client is answered with a single ACK character (6).
				if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Microsoft.VisualBasic.Strings.Mid(sData, 6, 2), "F0", false) == 0)
				{
					this.m_oTCPServer.SendData(Index, Conversions.ToString(Strings.ChrW(6)));
				}

				string sCadStop = Conversions.ToString(Strings.ChrW(23));
				// The last ETB character splits the frame from the extra data; the two checksum
				// characters before ETB and before ETX are skipped.
				int iPos = Strings.InStrRev(sData, sCadStop, -1, CompareMethod.Binary);
				string sDataTrama;
				string sDataETB;
				if (iPos == 0)
				{
					// Without ETB the frame runs from character 2 to Len-3; taking Len-4
					// characters drops STX, the checksum pair and ETX.
					sDataTrama = Microsoft.VisualBasic.Strings.Mid(sData, 2, Microsoft.VisualBasic.Strings.Len(sData) - 4);
					sDataETB = "";
				}
				else
				{
					// With ETB at iPos, the frame is characters 2..iPos-3. The extra part starts
					// at iPos+5, past its four-digit length, and stops before the final checksum
					// and ETX: for Len 40 and iPos 20 that is 13 characters, 25..37.
					sDataTrama = Microsoft.VisualBasic.Strings.Mid(sData, 2, iPos - 4);
					sDataETB = Microsoft.VisualBasic.Strings.Mid(sData, iPos + 5, Microsoft.VisualBasic.Strings.Len(sData) - 2 - iPos - 5);
				}

				this.RebTrama(sDataTrama, sDataETB);
			}
		}

		/// <summary>
		/// Handles one hex frame: digits 1-2 are the application id, 3-4 the node id, 5-6 the type,
		/// 7-8 the length, 9-10 the label, then the data. Frames of 9 digits or fewer are ignored.
		/// </summary>
		private void RebTrama(string sData, string sETB)
		{
			if (Microsoft.VisualBasic.Strings.Len(sData) > 9)
			{
				byte uiAppId = (byte)System.Math.Round(Microsoft.VisualBasic.Conversion.Val("&h" + Microsoft.VisualBasic.Strings.Mid(sData, 1, 2)));
				byte uiNodeId = (byte)System.Math.Round(Microsoft.VisualBasic.Conversion.Val("&h" + Microsoft.VisualBasic.Strings.Mid(sData, 3, 2)));
				byte uiIdTrama = (byte)System.Math.Round(Microsoft.VisualBasic.Conversion.Val("&h" + Microsoft.VisualBasic.Strings.Mid(sData, 9, 2)));
				string sResp = Microsoft.VisualBasic.Strings.Mid(sData, 5, 2);
				// An F0 frame whose first data byte is 03 acknowledges the outgoing frame with
				// that label.
				if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(sResp, "F0", false) == 0)
				{
					if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Microsoft.VisualBasic.Strings.Mid(sData, 11, 2), "03", false) == 0)
					{
						this.FinCtrlEnvTrama(uiAppId, uiNodeId, uiIdTrama);
					}
				}
				else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(sResp, "F8", false) == 0)
				{
					// A data frame also counts as the reply to a pending outgoing frame with the
					// same label.
					this.FinCtrlEnvTrama(uiAppId, uiNodeId, uiIdTrama);
					// The length includes the label byte, so one is subtracted: 03 gives 2 data
					// bytes, 4 hex digits from digit 11.
					int iLongitud = (int)System.Math.Round(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(sData, 7, 2)) - 1.0);
					string sDataExtra = KLib.Hex2Bin(Microsoft.VisualBasic.Strings.Mid(sData, 11, iLongitud * 2));
					// The acknowledgement reuses the sender's address and label as F0, length 03,
					// label, then 0300; for 0105F8032A... it is 0105F0032A0300. It is sent
					// directly and is not tracked for retries.
					string sTrama = Microsoft.VisualBasic.Strings.Mid(sData, 1, 4) + "F003" + Microsoft.VisualBasic.Strings.Mid(sData, 9, 2) + "0300";

					this.EnviaTrama(uiAppId, uiNodeId, sTrama, "");
					// IniCtrlRebTrama returns non-zero for a repeat seen within the receive
					// timeout, or when its table is full, so a resent frame is acknowledged again
					// but raised only once.
					if (this.IniCtrlRebTrama(uiAppId, uiNodeId, uiIdTrama, sDataExtra) == 0)
					{
						AnsTramaEventHandler ansTramaEvent = this.AnsTramaEvent;
						if (ansTramaEvent != null)
						{
							ansTramaEvent(uiAppId, uiNodeId, sDataExtra, KLib.Hex2Bin(sETB));
						}
					}
				}
			}
		}

		/// <summary>
		/// Advances the label modulo 127 and returns it as two hex digits; 126 wraps to 0, which
		/// gives 00.
		/// </summary>
		private string GetNewEtiq()
		{
			this.m_iNumTrama = checked(this.m_iNumTrama + 1) % 127;
			string result = Microsoft.VisualBasic.Strings.Right("00" + Microsoft.VisualBasic.Conversion.Hex(this.m_iNumTrama), 2);
			return result;
		}

		/// <summary>
		/// The checksum is the sum of the character codes modulo 256, written as two hex digits;
		/// "0105" sums 48+49+48+53 = 198, which gives C6.
		/// </summary>
		private string CalcCRC(string sTrama)
		{
			int iSum = 0;
			int iLen = Microsoft.VisualBasic.Strings.Len(sTrama);
			for (int i = 1; i <= iLen; i = checked(i + 1))
			{
				iSum = checked(iSum + Microsoft.VisualBasic.Strings.Asc(Microsoft.VisualBasic.Strings.Mid(sTrama, i, 1))) % 256;
			}

			string result = Microsoft.VisualBasic.Strings.Right("00" + Microsoft.VisualBasic.Conversion.Hex(iSum), 2);
			return result;
		}

		/// <summary>
		/// Registers an outgoing frame. Returns 10 when any entry for the same application and node
		/// is already pending, so a node has at most one frame in flight, and also when slots
		/// 1..1500 are all taken. Otherwise it fills the first free slot and returns 0. The label
		/// is read back from digits 9-10 so FinCtrlEnvTrama can match it.
		/// </summary>
		private byte IniCtrlEnvTrama(byte uiAppId, byte uiNodeId, string sTrama, string sETB)
		{
			int i;
			byte result = 10;
			i = 1;
			do
			{
				if (this.cCtrlEnvTrama[i].bOcupat && (int)this.cCtrlEnvTrama[i].uiAppId == (int)uiAppId & (int)this.cCtrlEnvTrama[i].uiNodeId == (int)uiNodeId)
				{
					return result;
				}
				i = checked(i + 1);
			}
			while (i <= 1500);
			i = 0;
			do
			{
				i = checked(i + 1);
				if (!this.cCtrlEnvTrama[i].bOcupat)
				{
					this.cCtrlEnvTrama[i].sTrama = sTrama;
					this.cCtrlEnvTrama[i].sETB = sETB;
					this.cCtrlEnvTrama[i].uiAppId = uiAppId;
					this.cCtrlEnvTrama[i].uiNodeId = uiNodeId;
					this.cCtrlEnvTrama[i].uiIdTrama = checked((byte)System.Math.Round(Microsoft.VisualBasic.Conversion.Val("&h" + Microsoft.VisualBasic.Strings.Mid(sTrama, 9, 2))));
					this.cCtrlEnvTrama[i].uiNumRetry = checked((byte)this.m_iKSP_RetryNum);
					this.cCtrlEnvTrama[i].uiTimeOut = checked((byte)this.m_iKSP_RetryTOut);
					this.cCtrlEnvTrama[i].bOcupat = true;
					result = 0;
				}
			}
			while (i < 1500 & (int)result == 10);

			return result;
		}

		/// <summary>
		/// Frees every pending entry with this application, node and label; nothing changes if none
		/// matches.
		/// </summary>
		private void FinCtrlEnvTrama(byte uiAppId, byte uiNodeId, byte uiIdTrama)
		{
			int i = 1;
			do
			{
				if (this.cCtrlEnvTrama[i].bOcupat && (int)this.cCtrlEnvTrama[i].uiAppId == (int)uiAppId && (int)this.cCtrlEnvTrama[i].uiNodeId == (int)uiNodeId && (int)this.cCtrlEnvTrama[i].uiIdTrama == (int)uiIdTrama)
				{
					this.cCtrlEnvTrama[i].bOcupat = false;
				}
				i = checked(i + 1);
			}
			while (i <= 1500);
		}

		/// <summary>
		/// Records a received data frame. An entry with the same ids, label and data gets its
		/// timeout restarted and 10 is returned; otherwise the first free slot is filled and 0 is
		/// returned, or 10 if no slot is free.
		/// </summary>
		private byte IniCtrlRebTrama(byte uiAppId, byte uiNodeId, byte uiIdTrama, string sTrama)
		{
			int i;
			byte result = 10;
			i = 1;
			do
			{
				if (this.cCtrlRebTrama[i].bOcupat && (int)this.cCtrlRebTrama[i].uiAppId == (int)uiAppId && (int)this.cCtrlRebTrama[i].uiNodeId == (int)uiNodeId && (int)this.cCtrlRebTrama[i].uiIdTrama == (int)uiIdTrama && Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.cCtrlRebTrama[i].sTrama, sTrama, false) == 0)
				{
					this.cCtrlRebTrama[i].uiTimeOut = checked((byte)this.m_iKSP_RebTOut);
					return result;
				}
				i = checked(i + 1);
			}
			while (i <= 1500);
			i = 0;
			do
			{
				i = checked(i + 1);
				if (!this.cCtrlRebTrama[i].bOcupat)
				{
					this.cCtrlRebTrama[i].sTrama = sTrama;
					this.cCtrlRebTrama[i].uiAppId = uiAppId;
					this.cCtrlRebTrama[i].uiNodeId = uiNodeId;
					this.cCtrlRebTrama[i].uiIdTrama = uiIdTrama;
					this.cCtrlRebTrama[i].uiNumRetry = 0;
					this.cCtrlRebTrama[i].uiTimeOut = checked((byte)this.m_iKSP_RebTOut);
					this.cCtrlRebTrama[i].bOcupat = true;
					result = 0;
				}
			}
			while (i < 1500 & (int)result == 10);

			return result;
		}

		private void CtrlTramaReset()
		{
			this.CtrlEnvTramaReset();
			this.CtrlRebTramaReset();
		}

		private void CtrlEnvTramaReset()
		{
			int i = 1;
			do
			{
				this.cCtrlEnvTrama[i].bOcupat = false;
				this.cCtrlEnvTrama[i].sTrama = "";
				this.cCtrlEnvTrama[i].uiAppId = 0;
				this.cCtrlEnvTrama[i].uiNodeId = 0;
				this.cCtrlEnvTrama[i].uiIdTrama = 0;
				this.cCtrlEnvTrama[i].uiNumRetry = 0;
				this.cCtrlEnvTrama[i].uiTimeOut = 0;
				i = checked(i + 1);
			}
			while (i <= 1500);
		}

		private void CtrlRebTramaReset()
		{
			int i = 1;
			do
			{
				this.cCtrlRebTrama[i].bOcupat = false;
				this.cCtrlRebTrama[i].sTrama = "";
				this.cCtrlRebTrama[i].uiAppId = 0;
				this.cCtrlRebTrama[i].uiNodeId = 0;
				this.cCtrlRebTrama[i].uiIdTrama = 0;
				this.cCtrlRebTrama[i].uiNumRetry = 0;
				this.cCtrlRebTrama[i].uiTimeOut = 0;
				i = checked(i + 1);
			}
			while (i <= 1500);
		}

		/// <summary>
		/// Called on each tick under m_oLock. Each pending entry counts down; at zero it is
		/// reloaded with the current timeout and its retry count drops. With the defaults of 40
		/// ticks and 3 retries, the frame is resent at 4 s and 8 s and NodeTimeOut fires at 12 s.
		/// </summary>
		private void CtrlEnvTramaTime()
		{
			int i = 1;
			do
			{
				if (this.cCtrlEnvTrama[i].bOcupat)
				{
					this.cCtrlEnvTrama[i].uiTimeOut = checked((byte)((int)this.cCtrlEnvTrama[i].uiTimeOut - 1));
					if ((int)this.cCtrlEnvTrama[i].uiTimeOut == 0)
					{
						this.cCtrlEnvTrama[i].uiTimeOut = checked((byte)this.m_iKSP_RetryTOut);
						this.cCtrlEnvTrama[i].uiNumRetry = checked((byte)((int)this.cCtrlEnvTrama[i].uiNumRetry - 1));
						if ((int)this.cCtrlEnvTrama[i].uiNumRetry == 0)
						{
							// The event is raised before the slot is freed, so a SendTrama for the
							// same node from inside the handler still sees it pending and returns
							// 10.
							NodeTimeOutEventHandler nodeTimeOutEvent = this.NodeTimeOutEvent;
							if (nodeTimeOutEvent != null)
							{
								nodeTimeOutEvent(this.cCtrlEnvTrama[i].uiAppId, this.cCtrlEnvTrama[i].uiNodeId);
							}
							this.cCtrlEnvTrama[i].bOcupat = false;
						}
						else
						{
							this.EnviaTrama(this.cCtrlEnvTrama[i].uiAppId, this.cCtrlEnvTrama[i].uiNodeId, this.cCtrlEnvTrama[i].sTrama, this.cCtrlEnvTrama[i].sETB);
						}

					}
				}
				i = checked(i + 1);
			}
			while (i <= 1500);
		}

		/// <summary>
		/// Counts down the received-frame entries and frees each one at zero, which ends its repeat
		/// filter; the default of 70 ticks is 7 s.
		/// </summary>
		private void CtrlRebTramaTime()
		{
			int i = 1;
			do
			{
				if (this.cCtrlRebTrama[i].bOcupat)
				{
					this.cCtrlRebTrama[i].uiTimeOut = checked((byte)((int)this.cCtrlRebTrama[i].uiTimeOut - 1));
					if ((int)this.cCtrlRebTrama[i].uiTimeOut == 0)
					{
						this.cCtrlRebTrama[i].bOcupat = false;
					}
				}
				i = checked(i + 1);
			}
			while (i <= 1500);
		}

		/// <summary>
		/// System.Timers.Timer raises this on a thread-pool thread. Receive entries are aged before
		/// send entries, and both countdowns pause while neither transport is open.
		/// </summary>
		private void m_oTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			lock (this.m_oLock)
			if (this.m_oUDPSocket.IsOpen() | this.m_oTCPServer.IsReady())
			{
				this.CtrlRebTramaTime();
				this.CtrlEnvTramaTime();
			}
		}
	}
}
