using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrKBIOMAXctl {
    [ComSourceInterfacesAttribute("PrKBIOMAXctl.__KBIOMAXctl\0\0")]
    [GuidAttribute("8E1D0C83-75FA-4828-B76F-D0A4259FEC23")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FControl)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class KBIOMAXctlClass : _KBIOMAXctl, KBIOMAXctl, __KBIOMAXctl_Event {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810165)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern  string GetVersion();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810166)]
        public virtual extern  byte OpenPort([InAttribute()] byte PortNo, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string TCPaddress, [InAttribute()] int TCPshocket, [InAttribute()] int TCPshocketLocal = 0);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810167)]
        public virtual extern  void ClosePort();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810168)]
        public virtual extern  byte OpenPortCom([InAttribute(), OutAttribute()] ref  byte iPortNo, [InAttribute(), OutAttribute(), OptionalAttribute()] [DefaultParameterValueAttribute("19200,n,8,1")] [MarshalAs(UnmanagedType.BStr)] ref string sParam);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810170)]
        public virtual extern  byte OpenPortRem([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sAddress, [InAttribute()] short iRemotePort = 1001, [InAttribute()] short iLocalPort = 0);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810172)]
        public virtual extern  byte OpenPortUDP([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sAddress, [InAttribute()] short iRemotePort = 5500, [InAttribute()] short iLocalPort = 5501);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810174)]
        public virtual extern  byte SetUpBIOMAX();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810175)]
        public virtual extern  byte SetUpBIOMAX2([InAttribute(), OutAttribute(), OptionalAttribute()] [DefaultParameterValueAttribute((byte)0)] ref byte Model);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810176)]
        public virtual extern  byte SetUpKBIO();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810177)]
        public virtual extern  byte SetUpKBIOV2();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810178)]
        public virtual extern  byte SetUpKBIO2([InAttribute(), OutAttribute(), OptionalAttribute()] [DefaultParameterValueAttribute((byte)0)] ref byte Model);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810179)]
        public virtual extern  byte SetUpALO232V2([InAttribute()] byte Model);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810180)]
        public virtual extern  byte SetUpTarjetaSerie([InAttribute()] byte Model);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810181)]
        public virtual extern  byte TestNodeLink();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810182)]
        public virtual extern  byte HotReset();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810183)]
        public virtual extern  byte GetFirmwareVersion();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810184)]
        public virtual extern  byte SetCFG([InAttribute()] byte Cfg0, [InAttribute()] byte Cfg1, [InAttribute()] byte Cfg2, [InAttribute()] byte Cfg3, [InAttribute()] byte Cfg4, [InAttribute()] byte Cfg5);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810185)]
        public virtual extern  byte GetCFG();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810186)]
        public virtual extern  byte SetCFG2([InAttribute()] byte Cfg0, [InAttribute()] byte Cfg1, [InAttribute()] byte Cfg2, [InAttribute()] byte Cfg3, [InAttribute()] byte Cfg4, [InAttribute()] byte Cfg5);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810187)]
        public virtual extern  byte GetCFG2();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810188)]
        public virtual extern  byte FactoryCFG();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810189)]
        public virtual extern  byte SetConfig([InAttribute()] byte Param, [InAttribute()] byte ValPar);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810190)]
        public virtual extern  byte GetConfig([InAttribute()] byte Param);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810191)]
        public virtual extern  byte SetConfigNet([InAttribute()] byte Param, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string ValPar);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810192)]
        public virtual extern  byte GetConfigNet([InAttribute()] byte Param);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810193)]
        public virtual extern  byte FactoryConfig([InAttribute()] byte SelCfg = 0);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810194)]
        public virtual extern  byte ApplyConfig();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810195)]
        public virtual extern  byte ActivateDigitalOutput([InAttribute()] byte NumOut, [InAttribute()] byte TTime);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810196)]
        public virtual extern  byte SwitchDigitalOutput([InAttribute()] byte NumOut, [InAttribute()] bool Mode);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810197)]
        public virtual extern  byte CloseRelay([InAttribute()] byte NumRelay, [InAttribute()] byte TTime);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810198)]
        public virtual extern  byte ActivateRelay([InAttribute()] byte NumRelay, [InAttribute()] byte TTime);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810199)]
        public virtual extern  byte SwitchRelay([InAttribute()] byte NumRelay, [InAttribute()] bool Mode);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810200)]
        public virtual extern  byte ClearDisplay();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810201)]
        public virtual extern  byte WriteDisplay([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Text);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810202)]
        public virtual extern  byte WriteDisplay2([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Text, [InAttribute()] byte TLight, [InAttribute()] byte TBeep);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810203)]
        public virtual extern  byte ActivateBacklight([InAttribute()] byte TTime);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810204)]
        public virtual extern  byte SwitchBacklight([InAttribute()] bool Mode);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810205)]
        public virtual extern  byte TxDigitalInput();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810206)]
        public virtual extern  byte EnableOptBar();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810207)]
        public virtual extern  byte DisableOptBar();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810208)]
        public virtual extern  byte GetStatusReader([InAttribute()] byte NumReader);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810209)]
        public virtual extern  byte OutputFP([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Ins, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Data);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810210)]
        public virtual extern  byte OutputUART([InAttribute()] byte NumUART, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Ins, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Data);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810211)]
        public virtual extern  byte LockTerminal([InAttribute()] bool Mode);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810212)]
        public virtual extern  byte SetOfflineMode([InAttribute()] bool Mode);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810213)]
        public virtual extern  byte GetTALogCount();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810214)]
        public virtual extern  byte GetTALog([InAttribute(), OutAttribute()] ref  byte MSByte, [InAttribute(), OutAttribute()] ref  byte LSByte);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810215)]
        public virtual extern  byte DelAllTALog();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810216)]
        public virtual extern  byte AccessValidation([InAttribute()] byte Validation);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810274)]
        public virtual extern  byte UserNum();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810275)]
        public virtual extern  byte UserGet([InAttribute()] byte Param);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810276)]
        public virtual extern  byte UserChk([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sUserId);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810277)]
        public virtual extern  byte UserAdd([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sUserId);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810278)]
        public virtual extern  byte UserDel([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sUserId);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810279)]
        public virtual extern  byte UserDelAll();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610810283)]
        public virtual extern  byte OpenPortTCP([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sAddress, [InAttribute()] short iRemotePort = 1001, [InAttribute()] short iLocalPort = 0);
    }
}
