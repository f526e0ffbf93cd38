namespace PrKBIOMAXctl
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden), Guid("0D1E7C19-6064-4AA6-B611-C959C0E386C5")]
    public interface KBIOMAXctl___v0
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030335)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetVersion();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030336)]
        byte OpenPort([In] byte PortNo, [In, MarshalAs(UnmanagedType.BStr)] string TCPaddress, [In] int TCPshocket, [In] int TCPshocketLocal = 0);
        [DispId(0x60030337), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClosePort();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030338)]
        byte OpenPortCom([In, Out] ref byte iPortNo, [In, Out, Optional, DefaultParameterValue("19200,n,8,1"), MarshalAs(UnmanagedType.BStr)] ref string sParam);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003033a)]
        byte OpenPortRem([In, MarshalAs(UnmanagedType.BStr)] string sAddress, [In] short iRemotePort = 0x3e9, [In] short iLocalPort = 0);
        [DispId(0x6003033c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte OpenPortUDP([In, MarshalAs(UnmanagedType.BStr)] string sAddress, [In] short iRemotePort = 0x157c, [In] short iLocalPort = 0x157d);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003033e)]
        byte SetUpBIOMAX();
        [DispId(0x6003033f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte SetUpBIOMAX2([In, Out, Optional, DefaultParameterValue((byte) 0)] ref byte Model);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030340)]
        byte SetUpKBIO();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030341)]
        byte SetUpKBIOV2();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030342)]
        byte SetUpKBIO2([In, Out, Optional, DefaultParameterValue((byte) 0)] ref byte Model);
        [DispId(0x60030343), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte SetUpALO232V2([In] byte Model);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030344)]
        byte SetUpTarjetaSerie([In] byte Model);
        [DispId(0x60030345), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte TestNodeLink();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030346)]
        byte HotReset();
        [DispId(0x60030347), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte GetFirmwareVersion();
        [DispId(0x60030348), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte SetCFG([In] byte Cfg0, [In] byte Cfg1, [In] byte Cfg2, [In] byte Cfg3, [In] byte Cfg4, [In] byte Cfg5);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030349)]
        byte GetCFG();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003034a)]
        byte SetCFG2([In] byte Cfg0, [In] byte Cfg1, [In] byte Cfg2, [In] byte Cfg3, [In] byte Cfg4, [In] byte Cfg5);
        [DispId(0x6003034b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte GetCFG2();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003034c)]
        byte FactoryCFG();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003034d)]
        byte SetConfig([In] byte Param, [In] byte ValPar);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003034e)]
        byte GetConfig([In] byte Param);
        [DispId(0x6003034f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte SetConfigNet([In] byte Param, [In, MarshalAs(UnmanagedType.BStr)] string ValPar);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030350)]
        byte GetConfigNet([In] byte Param);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030351)]
        byte FactoryConfig([In] byte SelCfg = 0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030352)]
        byte ApplyConfig();
        [DispId(0x60030353), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte ActivateDigitalOutput([In] byte NumOut, [In] byte TTime);
        [DispId(0x60030354), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte SwitchDigitalOutput([In] byte NumOut, [In] bool Mode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030355)]
        byte CloseRelay([In] byte NumRelay, [In] byte TTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030356)]
        byte ActivateRelay([In] byte NumRelay, [In] byte TTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030357)]
        byte SwitchRelay([In] byte NumRelay, [In] bool Mode);
        [DispId(0x60030358), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte ClearDisplay();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030359)]
        byte WriteDisplay([In, MarshalAs(UnmanagedType.BStr)] string Text);
        [DispId(0x6003035a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte WriteDisplay2([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] byte TLight, [In] byte TBeep);
        [DispId(0x6003035b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte ActivateBacklight([In] byte TTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003035c)]
        byte SwitchBacklight([In] bool Mode);
        [DispId(0x6003035d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte TxDigitalInput();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003035e)]
        byte EnableOptBar();
        [DispId(0x6003035f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte DisableOptBar();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030360)]
        byte GetStatusReader([In] byte NumReader);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030361)]
        byte OutputFP([In, MarshalAs(UnmanagedType.BStr)] string Ins, [In, MarshalAs(UnmanagedType.BStr)] string Data);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030362)]
        byte OutputUART([In] byte NumUART, [In, MarshalAs(UnmanagedType.BStr)] string Ins, [In, MarshalAs(UnmanagedType.BStr)] string Data);
        [DispId(0x60030363), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte LockTerminal([In] bool Mode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030364)]
        byte SetOfflineMode([In] bool Mode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030365)]
        byte GetTALogCount();
        [DispId(0x60030366), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte GetTALog([In, Out] ref byte MSByte, [In, Out] ref byte LSByte);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030367)]
        byte DelAllTALog();
        [DispId(0x60030368), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte AccessValidation([In] byte Validation);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x600303a2)]
        byte UserNum();
        [DispId(0x600303a3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte UserGet([In] byte Param);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x600303a4)]
        byte UserChk([In, MarshalAs(UnmanagedType.BStr)] string sUserId);
        [DispId(0x600303a5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte UserAdd([In, MarshalAs(UnmanagedType.BStr)] string sUserId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x600303a6)]
        byte UserDel([In, MarshalAs(UnmanagedType.BStr)] string sUserId);
        [DispId(0x600303a7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte UserDelAll();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x600303ab)]
        byte OpenPortTCP([In, MarshalAs(UnmanagedType.BStr)] string sAddress, [In] short iRemotePort = 0x3e9, [In] short iLocalPort = 0);
    }
}
