using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBIOMAXctl {
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("70C3284F-5942-4BFF-8853-042805718817")]
    public interface _KBIOMAXctl {
        [DispId(1610810165)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetVersion();

        [DispId(1610810166)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte OpenPort([In] byte PortNo, [In, MarshalAs(UnmanagedType.BStr)] string TCPaddress, [In] int TCPshocket, [In, Optional, DefaultParameterValue(0)] int TCPshocketLocal);

        [DispId(1610810167)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClosePort();

        [DispId(1610810168)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte OpenPortCom([In, Out] ref byte iPortNo, [In, Out, Optional, DefaultParameterValue("19200,n,8,1"), MarshalAs(UnmanagedType.BStr)] ref string sParam);

        [DispId(1610810170)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte OpenPortRem([In, MarshalAs(UnmanagedType.BStr)] string sAddress, [In, Optional, DefaultParameterValue((short)1001)] short iRemotePort, [In, Optional, DefaultParameterValue((short)0)] short iLocalPort);

        [DispId(1610810172)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte OpenPortUDP([In, MarshalAs(UnmanagedType.BStr)] string sAddress, [In, Optional, DefaultParameterValue((short)5500)] short iRemotePort, [In, Optional, DefaultParameterValue((short)5501)] short iLocalPort);

        [DispId(1610810174)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte SetUpBIOMAX();

        [DispId(1610810175)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte SetUpBIOMAX2([In, Out, Optional, DefaultParameterValue((byte)0)] ref byte Model);

        [DispId(1610810176)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte SetUpKBIO();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610810177)]
        byte SetUpKBIOV2();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610810178)]
        byte SetUpKBIO2([In, Out, Optional, DefaultParameterValue((byte)0)] ref byte Model);

        [DispId(1610810179)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte SetUpALO232V2([In] byte Model);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610810180)]
        byte SetUpTarjetaSerie([In] byte Model);

        [DispId(1610810181)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte TestNodeLink();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610810182)]
        byte HotReset();

        [DispId(1610810183)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte GetFirmwareVersion();

        [DispId(1610810184)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte SetCFG([In] byte Cfg0, [In] byte Cfg1, [In] byte Cfg2, [In] byte Cfg3, [In] byte Cfg4, [In] byte Cfg5);

        [DispId(1610810185)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte GetCFG();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610810186)]
        byte SetCFG2([In] byte Cfg0, [In] byte Cfg1, [In] byte Cfg2, [In] byte Cfg3, [In] byte Cfg4, [In] byte Cfg5);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610810187)]
        byte GetCFG2();

        [DispId(1610810188)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte FactoryCFG();

        [DispId(1610810189)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte SetConfig([In] byte Param, [In] byte ValPar);

        [DispId(1610810190)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte GetConfig([In] byte Param);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610810191)]
        byte SetConfigNet([In] byte Param, [In, MarshalAs(UnmanagedType.BStr)] string ValPar);

        [DispId(1610810192)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte GetConfigNet([In] byte Param);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610810193)]
        byte FactoryConfig([In, Optional, DefaultParameterValue((byte)0)] byte SelCfg);

        [DispId(1610810194)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte ApplyConfig();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610810195)]
        byte ActivateDigitalOutput([In] byte NumOut, [In] byte TTime);

        [DispId(1610810196)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte SwitchDigitalOutput([In] byte NumOut, [In] bool Mode);

        [DispId(1610810197)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte CloseRelay([In] byte NumRelay, [In] byte TTime);

        [DispId(1610810198)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte ActivateRelay([In] byte NumRelay, [In] byte TTime);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610810199)]
        byte SwitchRelay([In] byte NumRelay, [In] bool Mode);

        [DispId(1610810200)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte ClearDisplay();

        [DispId(1610810201)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte WriteDisplay([In, MarshalAs(UnmanagedType.BStr)] string Text);

        [DispId(1610810202)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte WriteDisplay2([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] byte TLight, [In] byte TBeep);

        [DispId(1610810203)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte ActivateBacklight([In] byte TTime);

        [DispId(1610810204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte SwitchBacklight([In] bool Mode);

        [DispId(1610810205)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte TxDigitalInput();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610810206)]
        byte EnableOptBar();

        [DispId(1610810207)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte DisableOptBar();

        [DispId(1610810208)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte GetStatusReader([In] byte NumReader);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610810209)]
        byte OutputFP([In, MarshalAs(UnmanagedType.BStr)] string Ins, [In, MarshalAs(UnmanagedType.BStr)] string Data);

        [DispId(1610810210)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte OutputUART([In] byte NumUART, [In, MarshalAs(UnmanagedType.BStr)] string Ins, [In, MarshalAs(UnmanagedType.BStr)] string Data);

        [DispId(1610810211)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte LockTerminal([In] bool Mode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610810212)]
        byte SetOfflineMode([In] bool Mode);

        [DispId(1610810213)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte GetTALogCount();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610810214)]
        byte GetTALog([In, Out] ref byte MSByte, [In, Out] ref byte LSByte);

        [DispId(1610810215)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte DelAllTALog();

        [DispId(1610810216)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte AccessValidation([In] byte Validation);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610810274)]
        byte UserNum();

        [DispId(1610810275)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte UserGet([In] byte Param);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610810276)]
        byte UserChk([In, MarshalAs(UnmanagedType.BStr)] string sUserId);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610810277)]
        byte UserAdd([In, MarshalAs(UnmanagedType.BStr)] string sUserId);

        [DispId(1610810278)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte UserDel([In, MarshalAs(UnmanagedType.BStr)] string sUserId);

        [DispId(1610810279)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte UserDelAll();

        [DispId(1610810283)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte OpenPortTCP([In, MarshalAs(UnmanagedType.BStr)] string sAddress, [In, Optional, DefaultParameterValue((short)1001)] short iRemotePort, [In, Optional, DefaultParameterValue((short)0)] short iLocalPort);
    }
}
