namespace PrKBIOMAXctl
{
    #pragma warning disable 1591

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("955CD631-B497-4C4A-88E3-A7D5538F6EC5")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface __KBIOMAXctl
    {
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TCPClose();
        
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsTestNodeLink();
        
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsHotReset();
        
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsGetFirmwareVersion([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Code1, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Code2);
        
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsGetCFG([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg0, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg1, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg2, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg3, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg4, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg5);
        
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsGetCFG2([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg0, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg1, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg2, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg3, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg4, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg5);
        
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsSetCFG();
        
        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsSetCFG2();
        
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsFactoryCFG();
        
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsGetConfig([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Param, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte ValPar);
        
        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsSetConfig([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Param);
        
        [System.Runtime.InteropServices.DispId(12)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsGetConfigNet([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Param, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ValPar);
        
        [System.Runtime.InteropServices.DispId(13)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsSetConfigNet([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Param);
        
        [System.Runtime.InteropServices.DispId(14)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsFactoryConfig();
        
        [System.Runtime.InteropServices.DispId(15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsActivateDigitalOutput();
        
        [System.Runtime.InteropServices.DispId(16)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsSwitchDigitalOutput();
        
        [System.Runtime.InteropServices.DispId(17)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void OnStatusDigitalOutput([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte NumOut, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte status);
        
        [System.Runtime.InteropServices.DispId(18)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsActivateRelay();
        
        [System.Runtime.InteropServices.DispId(19)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsSwitchRelay();
        
        [System.Runtime.InteropServices.DispId(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void OnStatusRelay([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte NumRelay, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte status);
        
        [System.Runtime.InteropServices.DispId(21)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsClearDisplay();
        
        [System.Runtime.InteropServices.DispId(22)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsWriteDisplay();
        
        [System.Runtime.InteropServices.DispId(23)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsWriteDisplay2();
        
        [System.Runtime.InteropServices.DispId(24)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsActivateBacklight();
        
        [System.Runtime.InteropServices.DispId(25)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsSwitchBacklight();
        
        [System.Runtime.InteropServices.DispId(26)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void OnDigitalInput([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte DigInput);
        
        [System.Runtime.InteropServices.DispId(27)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsGetStatusReader([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte NumReader, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string CardId);
        
        [System.Runtime.InteropServices.DispId(28)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsOpticBarrier([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte status);
        
        [System.Runtime.InteropServices.DispId(29)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsEnableOptBar([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte status);
        
        [System.Runtime.InteropServices.DispId(30)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsDisableOptBar([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte status);
        
        [System.Runtime.InteropServices.DispId(31)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsOutputFP();
        
        [System.Runtime.InteropServices.DispId(32)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsInputFP([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Ins, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Data);
        
        [System.Runtime.InteropServices.DispId(33)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsOutputUART();
        
        [System.Runtime.InteropServices.DispId(34)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsInputUART([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte NumUART, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Ins, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Data);
        
        [System.Runtime.InteropServices.DispId(35)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsUserNum([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte ErrCod, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte UserNum);
        
        [System.Runtime.InteropServices.DispId(36)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsUserGet([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte ErrCod, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte UserNum, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string UserId);
        
        [System.Runtime.InteropServices.DispId(37)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsUserChk([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte ErrCod);
        
        [System.Runtime.InteropServices.DispId(38)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsUserAdd([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte ErrCod);
        
        [System.Runtime.InteropServices.DispId(39)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsUserDel([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte ErrCod);
        
        [System.Runtime.InteropServices.DispId(40)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsUserDelAll([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte ErrCod);
        
        [System.Runtime.InteropServices.DispId(41)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void OnKey([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Key);
        
        [System.Runtime.InteropServices.DispId(42)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void OnTrack([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Track);
        
        [System.Runtime.InteropServices.DispId(43)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsAutonomousIdentify([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Result, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FPID);
        
        [System.Runtime.InteropServices.DispId(44)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsAutonomousIdentifyV2([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Result, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte FunctKey, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FPID);
        
        [System.Runtime.InteropServices.DispId(45)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsLock([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte status);
        
        [System.Runtime.InteropServices.DispId(46)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsOfflineMode([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte status);
        
        [System.Runtime.InteropServices.DispId(47)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsGetTALog1([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Result, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte NumLog1, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte NumLog2, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte FuncKey, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte LogID1, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte LogID2, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte LogID3, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte LogID4);
        
        [System.Runtime.InteropServices.DispId(48)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsGetTALog2([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte LogID1, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte LogID2, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte LogID3, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte LogID4, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte LogOp, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte LogOpResult1, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte LogOpResult2, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string TimeInfo, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FPID);
        
        [System.Runtime.InteropServices.DispId(49)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsGetTALogCount([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Result, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte MSByte, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte LSByte);
        
        [System.Runtime.InteropServices.DispId(50)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AnsDelAllTALog([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Result);
        
        [System.Runtime.InteropServices.DispId(51)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void IdentificationRequest([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FPID);
        
        [System.Runtime.InteropServices.DispId(52)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void IdentificationRequestV2([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FPID);
        
        [System.Runtime.InteropServices.DispId(56)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void FrameDelay();
        
        [System.Runtime.InteropServices.DispId(55)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void FrameError();
        
        [System.Runtime.InteropServices.DispId(54)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ErrOpCode();
        
        [System.Runtime.InteropServices.DispId(53)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void NodeTimeOut();
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsActivateBacklightEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsActivateDigitalOutputEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsActivateRelayEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsAutonomousIdentifyEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Result, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FPID);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsAutonomousIdentifyV2EventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Result, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte FunctKey, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FPID);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsClearDisplayEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsDelAllTALogEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Result);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsDisableOptBarEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte status);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsEnableOptBarEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte status);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsFactoryCFGEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsFactoryConfigEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsGetCFG2EventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg0, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg1, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg2, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg3, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg4, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg5);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsGetCFGEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg0, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg1, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg2, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg3, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg4, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Cfg5);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsGetConfigEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Param, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte ValPar);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsGetConfigNetEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Param, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ValPar);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsGetFirmwareVersionEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Code1, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte Code2);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsGetStatusReaderEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] ref byte NumReader, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string CardId);
    #pragma warning restore 1591
}
