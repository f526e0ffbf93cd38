using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Diagnostics;
using System.Timers;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Bravero
{
    public partial class SLK
    {
        private const string strCTLVER = "VER 2.00";
        
        [AccessedThroughProperty("m_oClientUDP")]
        private UDPClient _m_oClientUDP;
        
        [AccessedThroughProperty("m_oTimer")]
        private Timer _m_oTimer;
        public delegate void AnsSearchEventHandler(string sMod, string sVer, string sACan, string sDes, string sFab, string sIPA, string sMAC, int iLocP, int iRemP);

        public delegate void AnsConfigureEventHandler(string sDatos);

        public delegate void AnsWriteDescriptionEventHandler();

        public delegate void AnsSendTramaEventHandler(string sTrama);

        public delegate void NodeTimeOutEventHandler();

        private UDPClient m_oClientUDP
        {
            [DebuggerNonUserCode]
            get
            {
                return this._m_oClientUDP;
            }
            
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                UDPClient.DataReceivedEventHandler obj = new UDPClient.DataReceivedEventHandler(m_oClientUDP_DataReceived);
                if (_m_oClientUDP != null)
                {
                    _m_oClientUDP.DataReceived -= obj;
                }
                _m_oClientUDP = value;
                if (_m_oClientUDP != null)
                {
                    _m_oClientUDP.DataReceived += obj;
                }
            }
        }
        
        private Timer m_oTimer
        {
            [DebuggerNonUserCode]
            get
            {
                return this._m_oTimer;
            }
            
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                EventHandler eventHandler = new EventHandler(m_oTimer_Disposed);
                if (_m_oTimer != null)
                {
                    _m_oTimer.Disposed -= eventHandler;
                }
                _m_oTimer = value;
                if (_m_oTimer != null)
                {
                    _m_oTimer.Disposed += eventHandler;
                }
            }
        }

        public event AnsSearchEventHandler AnsSearch
        {
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            add
            {
                AnsSearchEvent = (AnsSearchEventHandler)Delegate.Combine(AnsSearchEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            remove
            {
                AnsSearchEvent = (AnsSearchEventHandler)Delegate.Remove(AnsSearchEvent, value);
            }
        }

        public event AnsConfigureEventHandler AnsConfigure
        {
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            add
            {
                AnsConfigureEvent = (AnsConfigureEventHandler)Delegate.Combine(AnsConfigureEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            remove
            {
                AnsConfigureEvent = (AnsConfigureEventHandler)Delegate.Remove(AnsConfigureEvent, value);
            }
        }
        
        public event AnsWriteDescriptionEventHandler AnsWriteDescription
        {
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            add
            {
                AnsWriteDescriptionEvent = (AnsWriteDescriptionEventHandler)Delegate.Combine(AnsWriteDescriptionEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            remove
            {
                AnsWriteDescriptionEvent = (AnsWriteDescriptionEventHandler)Delegate.Remove(AnsWriteDescriptionEvent, value);
            }
        }

        public event AnsSendTramaEventHandler AnsSendTrama
        {
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            add
            {
                AnsSendTramaEvent = (AnsSendTramaEventHandler)Delegate.Combine(AnsSendTramaEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            remove
            {
                AnsSendTramaEvent = (AnsSendTramaEventHandler)Delegate.Remove(AnsSendTramaEvent, value);
            }
        }

        public event NodeTimeOutEventHandler NodeTimeOut
        {
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            add
            {
                NodeTimeOutEvent = (NodeTimeOutEventHandler)Delegate.Combine(NodeTimeOutEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            remove
            {
                NodeTimeOutEvent = (NodeTimeOutEventHandler)Delegate.Remove(NodeTimeOutEvent, value);
            }
        }

        public SLK ()
        {
            this.arrBlock = new SLK.ParamBlock[6];
            this.m_oClientUDP = new UDPClient();
            this.arrNode.bytEstatGlobal = new byte[6];
            this.arrNode.bytEstatLocal = new byte[6];
            this.arrNode.intTicGlobal = new int[6];
            this.arrNode.intTicLocal = new int[6];
            this.arrNode.strLts = new string[6];
            this.m_oTimer = new Timer();
            this.m_oTimer.Elapsed += m_oTimer_Elapsed;
            this.m_oTimer.Interval = 100.0;
            this.m_oTimer.Start();
        }

        public string GetVersion ()
        {
            string result = strCTLVER;
            return result;
        }

        public byte OpenPort (string sBroadCast = "255.255.255.255", int iHostPort = 2001)
        {
            byte num = m_oClientUDP.Connect(sBroadCast, 2000, iHostPort);
            if (num == 0)
            {
                this.AllBlockOfNode_Reset();
            }
            return num;
        }

        public byte ClosePort ()
        {
            byte result = m_oClientUDP.Disconnect();
            return result;
        }

        public bool IsOpen ()
        {
            bool result = m_oClientUDP.IsOpen();
            return result;
        }

        public byte HotReset (string sMAC)
        {
            AllBlockOfNode_Reset();
            byte result = RESET1_HotReset(sMAC);
            return result;
        }

        public byte Search (bool bBroadCast = false)
        {
            byte result = SCAN_Search(bBroadCast);
            return result;
        }

        public byte Configure (string sMAC, string sConfig)
        {
            byte result = CFG_Configure(sMAC, sConfig);
            return result;
        }

        public byte WriteDescription (string sMAC, string sDescription)
        {
            byte result = DESC_WriteDesc(sMAC, sDescription);
            return result;
        }

        public byte SendTrama (string sTrama)
        {
            byte result = ESP_SendTrama(sTrama);
            return result;
        }

        private byte EnviaTrama (string strTrama)
        {
            byte result = m_oClientUDP.SendData(strTrama, "", 0);
            return result;
        }

        private void ArrBlock_INITIALIZE ()
        {
            this.arrBlock[SCAN].ReTxEnTMO = false;
            this.arrBlock[CFG].ReTxEnTMO = false;
            this.arrBlock[RESET1].ReTxEnTMO = false;
        }

        private void AllBlockOfNode_Reset ()
        {
            byte block = 1;
            do
            {
                this.BlockOfNode_Reset(block);
                block = checked((byte)(block + 1));
            }
            while (!(block > 5));
        }

        private void BlockOfNode_Reset (byte Block)
        {
            this.arrNode.bytEstatGlobal[Block] = 0;
            this.arrNode.bytEstatLocal[Block] = 0;
            this.arrNode.intTicGlobal[Block] = 0;
            this.arrNode.intTicLocal[Block] = 0;
            this.arrNode.strLts[Block] = "";
        }

        private byte RESET1_HotReset (string sHWAddress)
        {
            byte result = 0;
            if (this.arrNode.bytEstatGlobal[RESET1] != 0)
            {
                result = 10;
            }
            if (Strings.Len(sHWAddress) != 12)
            {
                result = 26;
            }
            if (result == 0)
            {
                string Trama = Conversions.ToString((char)5);
                int index = 1;
                do
                {
                    Trama = Trama + Conversions.ToString((char)0);
                    index = checked(index + 1);
                }
                while (!(index > 89));
                index = 0;
                do
                {
                    Trama = Trama + Conversions.ToString(Strings.Chr(checked((int)Math.Round(Conversion.Val("&H" + Strings.Mid(sHWAddress, 1 + index * 2, 2))))));
                    index = checked(index + 1);
                }
                while (!(index > 5));
                Trama = Trama + Conversions.ToString((char)0) + Conversions.ToString((char)0) + Conversions.ToString((char)0) + Conversions.ToString((char)0);
                this.GlobalStart(RESET1);
                this.LocalStart(RESET1);
                EnviaTrama(Trama);
            }
            return result;
        }

        private byte SCAN_Search (bool bBroadCast)
        {
            byte result = 0;
            if (this.arrNode.bytEstatGlobal[SCAN] != 0)
            {
                result = 10;
            }
            if (result == 0)
            {
                this.GlobalStart(SCAN);
                string sTrama = Conversions.ToString((char)1);
                byte index = 1;
                do
                {
                    sTrama = sTrama + Conversions.ToString((char)0);
                    index = checked((byte)(index + 1));
                }
                while (!(index > 65));
                if (bBroadCast)
                {
                    sTrama = sTrama + Conversions.ToString((char)1);
                }
                else
                {
                    sTrama = sTrama + Conversions.ToString((char)0);
                }
                index = 1;
                do
                {
                    sTrama = sTrama + Conversions.ToString((char)0);
                    index = checked((byte)(index + 1));
                }
                while (!(index > 33));
                this.GlobalStart(SCAN);
                this.LocalStart(SCAN);
                EnviaTrama(sTrama);
            }
            return result;
        }

        private bool SCAN_Event (string sTrama)
        {
            InfoTerminal pInfo = default(InfoTerminal);
            bool result = false;
            if (Operators.CompareString(Strings.Mid(sTrama, 1, 1), Conversions.ToString((char)2), false) == 0)
            {
                this.LocalStop(SCAN);
                this.GlobalStop(SCAN);
                this.Str2Info(sTrama, ref pInfo);
                if (AnsSearchEvent != null)
                {
                    AnsSearchEvent(pInfo.sModel, pInfo.sVersio, pInfo.sAddrCan, pInfo.sDescrip, pInfo.sFabrica, pInfo.sIPAddr, pInfo.sHWAddr, pInfo.iLocalPort, pInfo.iRemotePort);
                }
                result = true;
            }
            return result;
        }

        private byte CFG_Configure (string sMAC, string sConfig)
        {
            byte result = 0;
            if (this.arrNode.bytEstatGlobal[CFG] != 0)
            {
                result = 10;
            }
            bool bWaitAnswer = true;
            int iNumBytes = 0;
            int iLength = 0;
            if (Operators.CompareString(Strings.Mid(sConfig, 1, 1), "3", false) != 0)
            {
                sConfig = "3" + sConfig;
            }
            if (result == 0)
            {
                switch (Strings.Mid(sConfig, 1, 5))
                {
                    case "35201":
                        iNumBytes = 0;
                        iLength = 5;
                        break;
                    case "35205":
                        iNumBytes = 0;
                        iLength = 5;
                        break;
                    case "3521D":
                        iNumBytes = 0;
                        iLength = 5;
                        break;
                    case "35101":
                        iNumBytes = 16;
                        iLength = 37;
                        break;
                    case "35105":
                        iNumBytes = 13;
                        iLength = 31;
                        break;
                    case "3511D":
                        iNumBytes = 9;
                        iLength = 23;
                        break;
                    case "351FF":
                        iNumBytes = 0;
                        iLength = 5;
                        break;
                    case "353":
                        sConfig = sConfig + "00";
                        iNumBytes = 0;
                        iLength = 5;
                        bWaitAnswer = false;
                        break;
                    default:
                        result = 24;
                        break;
                }
                if (iLength != Strings.Len(sConfig))
                {
                    result = 25;
                }
                if (Strings.Len(sMAC) != 12)
                {
                    result = 26;
                }
            }
            if (result == 0)
            {
                this.GlobalStart(CFG);
                string sTrama = Conversions.ToString((char)3);
                int index = 1;
                do
                {
                    sTrama = sTrama + Conversions.ToString((char)0);
                    index = checked(index + 1);
                }
                while (!(index > 65));
                sTrama = sTrama + Strings.Mid(sConfig, 2, 4);
                for (index = 1; index <= iNumBytes; index = checked(index + 1))
                {
                    sTrama = sTrama + Conversions.ToString(Strings.Chr(checked((int)Math.Round(Conversion.Val("&H" + Strings.Mid(sConfig, 4 + index * 2, 2))))));
                }
                for (; index <= 16; index = checked(index + 1))
                {
                    sTrama = sTrama + Conversions.ToString((char)0);
                }
                sTrama = sTrama + Conversions.ToString((char)0) + Conversions.ToString((char)0) + Conversions.ToString((char)0) + Conversions.ToString((char)0);
                index = 0;
                do
                {
                    sTrama = sTrama + Conversions.ToString(Strings.Chr(checked((int)Math.Round(Conversion.Val("&H" + Strings.Mid(sMAC, 1 + index * 2, 2))))));
                    index = checked(index + 1);
                }
                while (!(index > 5));
                sTrama = sTrama + Conversions.ToString((char)0) + Conversions.ToString((char)0) + Conversions.ToString((char)0) + Conversions.ToString((char)0);
                if (bWaitAnswer)
                {
                    this.GlobalStart(CFG);
                    this.LocalStart(CFG);
                }
                else
                {
                    this.GlobalStop(CFG);
                    this.LocalStop(CFG);
                }
                EnviaTrama(sTrama);
            }
            return result;
        }

        private bool CFG_Event (string sTrama)
        {
            string sRet = "";
            bool result = false;
            if (Operators.CompareString(Strings.Mid(sTrama, 1, 1), Conversions.ToString((char)4), false) == 0 && this.LocalStop(CFG) && this.GlobalStop(CFG))
            {
                this.Str2Cfg(sTrama, ref sRet, true);
                if (AnsConfigureEvent != null)
                {
                    AnsConfigureEvent(sRet);
                }
                result = true;
            }
            return result;
        }

        private byte DESC_WriteDesc (string sMAC, string sDesc)
        {
            byte result = 0;
            if (this.arrNode.bytEstatGlobal[DESC] != 0)
            {
                result = 10;
            }
            if (result == 0)
            {
                if (Strings.Len(sDesc) > 40)
                {
                    sDesc = Strings.Left(sDesc, 40);
                }
                while (Strings.Len(sDesc) < 40)
                {
                    sDesc = sDesc + Conversions.ToString((char)0);
                }
                if (Strings.Len(sMAC) != 12)
                {
                    result = 26;
                }
            }
            if (result == 0)
            {
                this.GlobalStart(DESC);
                string Trama = Conversions.ToString((char)13);
                int index = 1;
                do
                {
                    Trama = Trama + Conversions.ToString((char)0);
                    index = checked(index + 1);
                }
                while (!(index > 25));
                Trama += sDesc;
                index = 1;
                do
                {
                    Trama = Trama + Conversions.ToString((char)0);
                    index = checked(index + 1);
                }
                while (!(index > 24));
                index = 0;
                do
                {
                    Trama = Trama + Conversions.ToString(Strings.Chr(checked((int)Math.Round(Conversion.Val("&H" + Strings.Mid(sMAC, 1 + index * 2, 2))))));
                    index = checked(index + 1);
                }
                while (!(index > 5));
                Trama = Trama + Conversions.ToString((char)0) + Conversions.ToString((char)0) + Conversions.ToString((char)0) + Conversions.ToString((char)0);
                this.GlobalStart(DESC);
                this.LocalStart(DESC);
                EnviaTrama(Trama);
            }
            return result;
        }

        private bool DESC_Event (string sTrama)
        {
            bool result = false;
            if (Operators.CompareString(Strings.Mid(sTrama, 1, 1), Conversions.ToString((char)14), false) == 0 && this.LocalStop(DESC) && this.GlobalStop(DESC))
            {
                if (AnsWriteDescriptionEvent != null)
                {
                    AnsWriteDescriptionEvent();
                }
                result = true;
            }
            return result;
        }

        private byte ESP_SendTrama (string sTrama)
        {
            byte result = 0;
            if (this.arrNode.bytEstatGlobal[ESP] != 0)
            {
                result = 10;
            }
            if (result == 0)
            {
                this.GlobalStart(ESP);
                this.LocalStart(ESP);
                EnviaTrama(sTrama);
            }
            return result;
        }

        private bool ESP_Event (string sTrama)
        {
            bool result = false;
            if (this.LocalStop(ESP) && this.GlobalStop(ESP))
            {
                if (AnsSendTramaEvent != null)
                {
                    AnsSendTramaEvent(sTrama);
                }
                result = true;
            }
            return result;
        }

        private void m_oClientUDP_DataReceived (string sData)
        {
            if (Strings.Len(sData) == 100 && !this.SCAN_Event(sData) && !this.CFG_Event(sData) && !this.DESC_Event(sData))
            {
                this.ESP_Event(sData);
            }
        }

        private void Test ()
        {
            InfoTerminal infoTerminal = default(InfoTerminal);
            infoTerminal.sModel = "123456789012345678";
            infoTerminal.sVersio = "1234";
            infoTerminal.sAddrCan = "123";
            infoTerminal.sDescrip = "1234567890123456789012345678901234567890";
            infoTerminal.sFabrica = "12345678901234567890";
            infoTerminal.sIPAddr = "255.255.255.255";
            infoTerminal.sHWAddr = "112233445566";
            infoTerminal.iLocalPort = 5000;
            infoTerminal.iRemotePort = 5000;
            if (AnsSearchEvent != null)
            {
                AnsSearchEvent(infoTerminal.sModel, infoTerminal.sVersio, infoTerminal.sAddrCan, infoTerminal.sDescrip, infoTerminal.sFabrica, infoTerminal.sIPAddr, infoTerminal.sHWAddr, infoTerminal.iLocalPort, infoTerminal.iRemotePort);
            }
            if (AnsSearchEvent != null)
            {
                AnsSearchEvent(infoTerminal.sModel, infoTerminal.sVersio, infoTerminal.sAddrCan, infoTerminal.sDescrip, infoTerminal.sFabrica, infoTerminal.sIPAddr, infoTerminal.sHWAddr, infoTerminal.iLocalPort, infoTerminal.iRemotePort);
            }
        }

        private void Str2Info (string sCad, ref InfoTerminal pInfo)
        {
            pInfo.sModel = Strings.Mid(sCad, 2, 18);
            pInfo.sModel = Strings.Replace(pInfo.sModel, Conversions.ToString((char)0), "", 1, -1, CompareMethod.Binary);
            pInfo.sVersio = Strings.Mid(sCad, 20, 4);
            pInfo.sAddrCan = Strings.Mid(sCad, 24, 3);
            pInfo.sDescrip = Strings.Mid(sCad, 27, 40);
            pInfo.sDescrip = Strings.Replace(pInfo.sDescrip, Conversions.ToString((char)0), "", 1, -1, CompareMethod.Binary);
            pInfo.sFabrica = Strings.Mid(sCad, 67, 20);
            pInfo.sFabrica = Strings.Replace(pInfo.sFabrica, Conversions.ToString((char)0), "", 1, -1, CompareMethod.Binary);
            pInfo.sIPAddr = Strings.LTrim(Conversion.Str(Strings.Asc(Strings.Mid(sCad, 87, 1)))) + "." + Strings.LTrim(Conversion.Str(Strings.Asc(Strings.Mid(sCad, 88, 1)))) + "." + Strings.LTrim(Conversion.Str(Strings.Asc(Strings.Mid(sCad, 89, 1)))) + "." + Strings.LTrim(Conversion.Str(Strings.Asc(Strings.Mid(sCad, 90, 1))));
            pInfo.sHWAddr = Strings.Right("00" + Conversion.Hex(Strings.Asc(Strings.Mid(sCad, 91, 1))), 2) + Strings.Right("00" + Conversion.Hex(Strings.Asc(Strings.Mid(sCad, 92, 1))), 2) + Strings.Right("00" + Conversion.Hex(Strings.Asc(Strings.Mid(sCad, 93, 1))), 2) + Strings.Right("00" + Conversion.Hex(Strings.Asc(Strings.Mid(sCad, 94, 1))), 2) + Strings.Right("00" + Conversion.Hex(Strings.Asc(Strings.Mid(sCad, 95, 1))), 2) + Strings.Right("00" + Conversion.Hex(Strings.Asc(Strings.Mid(sCad, 96, 1))), 2);
            pInfo.iLocalPort = checked(Strings.Asc(Strings.Mid(sCad, 97, 1)) * 256 + Strings.Asc(Strings.Mid(sCad, 98, 1)));
            pInfo.iRemotePort = checked(Strings.Asc(Strings.Mid(sCad, 99, 1)) * 256 + Strings.Asc(Strings.Mid(sCad, 100, 1)));
        }

        private void Str2Cfg (string sCad, ref string sRet, bool bSin4)
        {
            sRet = "";
            if (!bSin4)
            {
                sRet = "4";
            }
            sRet = sRet + Strings.Mid(sCad, 67, 4);
            int index = 1;
            do
            {
                sRet = sRet + Strings.Right("00" + Conversion.Hex(Strings.Asc(Strings.Mid(sCad, checked(70 + index), 1))), 2);
                index = checked(index + 1);
            }
            while (!(index > 16));
        }

        private void GlobalStart (byte Block)
        {
            this.arrNode.bytEstatGlobal[Block] = 1;
            this.arrNode.intTicGlobal[Block] = 0;
        }

        private void LocalStart (byte Block)
        {
            this.arrNode.bytEstatLocal[Block] = 1;
            this.arrNode.intTicLocal[Block] = 0;
        }

        private bool LocalStop (byte Block)
        {
            bool result;
            if (this.arrNode.bytEstatLocal[Block] != 0)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            this.arrNode.bytEstatLocal[Block] = 0;
            this.arrNode.intTicLocal[Block] = 0;
            this.arrNode.strLts[Block] = "";
            this.arrNode.intTicGlobal[Block] = 0;
            return result;
        }

        private bool GlobalStop (byte Block)
        {
            bool result;
            if (this.arrNode.bytEstatGlobal[Block] != 0)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            this.arrNode.bytEstatGlobal[Block] = 0;
            return result;
        }

        private bool TransactionTMO (byte Block)
        {
            bool result;
            if (this.arrNode.bytEstatGlobal[Block] != 0)
            {
                this.arrNode.intTicGlobal[Block] = checked(this.arrNode.intTicGlobal[Block] + 1);
            }
            else
            {
                this.arrNode.intTicGlobal[Block] = 0;
            }
            if (this.arrNode.bytEstatLocal[Block] != 0)
            {
                this.arrNode.intTicLocal[Block] = checked(this.arrNode.intTicLocal[Block] + 1);
            }
            else
            {
                this.arrNode.intTicLocal[Block] = 0;
            }
            if (this.arrNode.intTicLocal[Block] == 25 & this.arrBlock[Block].ReTxEnTMO)
            {
                EnviaTrama(this.arrNode.strLts[Block]);
            }
            if (this.arrNode.intTicLocal[Block] > 50 | this.arrNode.intTicGlobal[Block] > 50)
            {
                this.BlockOfNode_Reset(Block);
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        private const int TMAXARG = 830;
        private string m_sBroadCast;
        private SLK.ParamNode arrNode;
        private SLK.ParamBlock[] arrBlock;
        private const string ESP_BLANC_40 = "                                        ";
        private const byte NUMBLOCKS = 5;
        private const byte NOHARD = 0;
        private const byte KRETA = 1;
        private const byte SCAN = 1;
        private const byte CFG = 2;
        private const byte RESET1 = 3;
        private const byte DESC = 4;
        private const byte ESP = 5;
        private AnsSearchEventHandler AnsSearchEvent;

        private AnsConfigureEventHandler AnsConfigureEvent;

        private AnsWriteDescriptionEventHandler AnsWriteDescriptionEvent;

        private AnsSendTramaEventHandler AnsSendTramaEvent;

        private NodeTimeOutEventHandler NodeTimeOutEvent;
        private struct InfoTerminal
        {
            public string sModel;
            public string sVersio;
            public string sAddrCan;
            public string sDescrip;
            public string sFabrica;
            public string sIPAddr;
            public string sHWAddr;
            public int iLocalPort;
            public int iRemotePort;
        }

        private struct ParamBlock
        {
            public bool ReTxEnTMO;
        }

        private struct ParamNode
        {
            public byte[] bytEstatGlobal;
            public byte[] bytEstatLocal;
            public int[] intTicGlobal;
            public int[] intTicLocal;
            public string[] strLts;
        }
    }
}
