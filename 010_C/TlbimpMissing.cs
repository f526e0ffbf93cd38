// Stand-in for the part of the tlbimp interop assembly PrKBIOMAXctl that the repository lacks: the event delegates
// missing after AnsGetStatusReader, the coclass interface KBIOMAXctl and the event interface __KBIOMAXctl_Event.
// They must sit in the same assembly as KBIOMAXctlClass (each names the other), so they are in this project, not in stubs/.
// The ActiveX control itself (PrKBIOMAXctl.ocx) cannot be created under Mono: there is no ole32.
using System.Runtime.InteropServices;

namespace PrKBIOMAXctl
{
    /// <summary>
    /// The interface takes all its members from _KBIOMAXctl and __KBIOMAXctl_Event and adds none of
    /// its own. With ComImport and CoClass, C# code can write new KBIOMAXctl() and the compiler
    /// creates a KBIOMAXctlClass instead. The Guid here is therefore the interface's IID.
    /// </summary>
    [ComImport, Guid("70C3284F-5942-4BFF-8853-042805718817"), CoClass(typeof(KBIOMAXctlClass))]
    public interface KBIOMAXctl : _KBIOMAXctl, __KBIOMAXctl_Event
    {
    }

    // tlbimp also declares here one event per __KBIOMAXctl method; KBIOMAXctlClass implements none, so none is declared.
    [TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface __KBIOMAXctl_Event
    {
    }

    /// <summary>
    /// ComVisible(false) keeps each of these delegate types out of what COM sees of the assembly.
    /// Parameterless handlers like this one carry no data, so a subscriber learns only that the
    /// event fired.
    /// </summary>
    [ComVisible(false)]
    public delegate void __KBIOMAXctl_TCPCloseEventHandler();

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsTestNodeLinkEventHandler();

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsHotResetEventHandler();

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsSetCFGEventHandler();

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsSetCFG2EventHandler();

    /// <summary>
    /// [In, Out] ref byte makes the byte travel both ways: the caller passes a value in, and any
    /// value the handler stores back is marshaled out to the caller again.
    /// </summary>
    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsSetConfigEventHandler([In, Out] ref byte Param);

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsSetConfigNetEventHandler([In, Out] ref byte Param);

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsSwitchDigitalOutputEventHandler();

    /// <summary>
    /// Handlers with several ref byte parameters receive them in declaration order, each passed by
    /// reference on its own. OnStatusRelay below has the same two-byte shape.
    /// </summary>
    [ComVisible(false)]
    public delegate void __KBIOMAXctl_OnStatusDigitalOutputEventHandler([In, Out] ref byte NumOut, [In, Out] ref byte status);

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsSwitchRelayEventHandler();

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_OnStatusRelayEventHandler([In, Out] ref byte NumRelay, [In, Out] ref byte status);

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsWriteDisplayEventHandler();

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsWriteDisplay2EventHandler();

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsSwitchBacklightEventHandler();

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_OnDigitalInputEventHandler([In, Out] ref byte DigInput);

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsOpticBarrierEventHandler([In, Out] ref byte status);

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsOutputFPEventHandler();

    /// <summary>
    /// MarshalAs(UnmanagedType.BStr) makes each string cross as a COM BSTR. Because the parameters
    /// are ref, a string the handler assigns is converted back to a BSTR for the caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsInputFPEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Ins, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Data);

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsOutputUARTEventHandler();

    /// <summary>
    /// The byte and BSTR rules apply per parameter: NumUART is marshaled as a byte, while Ins and
    /// Data follow the BStr rule.
    /// </summary>
    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsInputUARTEventHandler([In, Out] ref byte NumUART, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Ins, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Data);

    /// <summary>
    /// In each AnsUser handler that has it, ErrCod comes first, followed by UserNum and UserId
    /// where present.
    /// </summary>
    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsUserNumEventHandler([In, Out] ref byte ErrCod, [In, Out] ref byte UserNum);

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsUserGetEventHandler([In, Out] ref byte ErrCod, [In, Out] ref byte UserNum, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string UserId);

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsUserChkEventHandler([In, Out] ref byte ErrCod);

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsUserAddEventHandler([In, Out] ref byte ErrCod);

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsUserDelEventHandler([In, Out] ref byte ErrCod);

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsUserDelAllEventHandler([In, Out] ref byte ErrCod);

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_OnKeyEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Key);

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_OnTrackEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Track);

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsLockEventHandler([In, Out] ref byte status);

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsOfflineModeEventHandler([In, Out] ref byte status);

    /// <summary>
    /// Each of these eight parameters is a separate by-reference byte; the values are not packed
    /// into one array or struct.
    /// </summary>
    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsGetTALog1EventHandler([In, Out] ref byte Result, [In, Out] ref byte NumLog1, [In, Out] ref byte NumLog2, [In, Out] ref byte FuncKey, [In, Out] ref byte LogID1, [In, Out] ref byte LogID2, [In, Out] ref byte LogID3, [In, Out] ref byte LogID4);

    /// <summary>
    /// Seven by-reference bytes are followed by two BSTR strings, TimeInfo and FPID, each marshaled
    /// by its own attribute.
    /// </summary>
    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsGetTALog2EventHandler([In, Out] ref byte LogID1, [In, Out] ref byte LogID2, [In, Out] ref byte LogID3, [In, Out] ref byte LogID4, [In, Out] ref byte LogOp, [In, Out] ref byte LogOpResult1, [In, Out] ref byte LogOpResult2, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string TimeInfo, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string FPID);

    /// <summary>
    /// Result, MSByte and LSByte arrive as three separate bytes; nothing in this declaration
    /// combines them into one number.
    /// </summary>
    [ComVisible(false)]
    public delegate void __KBIOMAXctl_AnsGetTALogCountEventHandler([In, Out] ref byte Result, [In, Out] ref byte MSByte, [In, Out] ref byte LSByte);

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_IdentificationRequestEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FPID);

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_IdentificationRequestV2EventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FPID);

    /// <summary>
    /// The last four delegates, like TCPClose, take no parameters.
    /// </summary>
    [ComVisible(false)]
    public delegate void __KBIOMAXctl_FrameDelayEventHandler();

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_FrameErrorEventHandler();

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_ErrOpCodeEventHandler();

    [ComVisible(false)]
    public delegate void __KBIOMAXctl_NodeTimeOutEventHandler();
}
