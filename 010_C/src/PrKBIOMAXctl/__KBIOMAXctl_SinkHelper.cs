/*
 * Receives calls through the methods of the __KBIOMAXctl interface and passes each one on to a
 * matching delegate stored in a public field, so that a .NET handler can be attached to each call
 * separately. Every interface method follows the same path: read its own delegate field and, if it
 * is not null, invoke it with the same arguments. Ref arguments are passed straight through, so
 * whatever the handler assigns comes back to the caller. The delegate fields are the only shared
 * state; other code fills or clears them directly. The constructor starts them all at null, so
 * until a handler is attached each call returns without effect.
 */
using System.Runtime.InteropServices;

namespace PrKBIOMAXctl
{
    /// <summary>
    /// FHidden marks the type as hidden in any type library generated from it.
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM callers
    /// reach the object only through the interfaces it implements, here __KBIOMAXctl. The class is
    /// sealed, so the forwarding methods below cannot be overridden by a subclass.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class __KBIOMAXctl_SinkHelper : __KBIOMAXctl
    {
        public int m_dwCookie;
        /// <summary>
        /// Each delegate field pairs with the method declared right after it and has the handler
        /// type for that call. Because the field is public and not an event, outside code can
        /// replace it, combine handlers into it, or set it back to null at any time. The method
        /// uses whatever the field holds at the moment of the call.
        /// </summary>
        public __KBIOMAXctl_AnsOutputUARTEventHandler m_AnsOutputUARTDelegate;
        public void AnsOutputUART()
        {
            // A null field means no handler is attached. The call is then dropped and the method
            // returns normally, so the caller cannot tell an ignored call from a handled one.
            if (m_AnsOutputUARTDelegate != null)
            {
                m_AnsOutputUARTDelegate();
            }
        }

        public __KBIOMAXctl_AnsInputUARTEventHandler m_AnsInputUARTDelegate;
        /// <summary>
        /// The three arguments are passed by reference both into this method and on to the handler.
        /// If the handler assigns a new byte to a or a new string to b or c, the caller sees the
        /// new value after the call returns. Strings cannot be altered in place, so only
        /// reassignment reaches the caller.
        /// </summary>
        public void AnsInputUART(ref byte a, ref string b, ref string c)
        {
            if (m_AnsInputUARTDelegate != null)
            {
                // If the field holds a combined delegate, each attached handler runs in the order
                // it was added and receives the ref values as the one before it left them, so the
                // caller gets the values from the last handler. An exception from a handler is not
                // caught here: it leaves this method and skips any handlers still to run.
                m_AnsInputUARTDelegate(ref a, ref b, ref c);
            }
        }

        public __KBIOMAXctl_AnsUserNumEventHandler m_AnsUserNumDelegate;
        /// <summary>
        /// Example: the caller passes a = 3 and b = 0, and the attached handler sets b to 5; after
        /// the call a is still 3 and b is 5. With no handler attached, both stay as passed, 3 and
        /// 0.
        /// </summary>
        public void AnsUserNum(ref byte a, ref byte b)
        {
            if (m_AnsUserNumDelegate != null)
            {
                m_AnsUserNumDelegate(ref a, ref b);
            }
        }

        public __KBIOMAXctl_AnsUserGetEventHandler m_AnsUserGetDelegate;
        public void AnsUserGet(ref byte a, ref byte b, ref string c)
        {
            if (m_AnsUserGetDelegate != null)
            {
                m_AnsUserGetDelegate(ref a, ref b, ref c);
            }
        }

        public __KBIOMAXctl_AnsUserChkEventHandler m_AnsUserChkDelegate;
        /// <summary>
        /// Single-argument form: the one byte is handed to the handler by reference, and any value
        /// the handler stores in it is what the caller reads back.
        /// </summary>
        public void AnsUserChk(ref byte a)
        {
            if (m_AnsUserChkDelegate != null)
            {
                m_AnsUserChkDelegate(ref a);
            }
        }

        public __KBIOMAXctl_AnsUserAddEventHandler m_AnsUserAddDelegate;
        public void AnsUserAdd(ref byte a)
        {
            if (m_AnsUserAddDelegate != null)
            {
                m_AnsUserAddDelegate(ref a);
            }
        }

        public __KBIOMAXctl_AnsUserDelEventHandler m_AnsUserDelDelegate;
        public void AnsUserDel(ref byte a)
        {
            if (m_AnsUserDelDelegate != null)
            {
                m_AnsUserDelDelegate(ref a);
            }
        }

        public __KBIOMAXctl_AnsUserDelAllEventHandler m_AnsUserDelAllDelegate;
        public void AnsUserDelAll(ref byte a)
        {
            if (m_AnsUserDelAllDelegate != null)
            {
                m_AnsUserDelAllDelegate(ref a);
            }
        }

        public __KBIOMAXctl_OnKeyEventHandler m_OnKeyDelegate;
        /// <summary>
        /// The string is forwarded by reference without being checked, so a null or empty string
        /// reaches the handler as is. A handler may also hand null back to the caller by assigning
        /// it.
        /// </summary>
        public void OnKey(ref string a)
        {
            if (m_OnKeyDelegate != null)
            {
                m_OnKeyDelegate(ref a);
            }
        }

        public __KBIOMAXctl_OnTrackEventHandler m_OnTrackDelegate;
        public void OnTrack(ref string a)
        {
            if (m_OnTrackDelegate != null)
            {
                m_OnTrackDelegate(ref a);
            }
        }

        public __KBIOMAXctl_AnsAutonomousIdentifyEventHandler m_AnsAutonomousIdentifyDelegate;
        /// <summary>
        /// Mixed arguments keep their order and types exactly when forwarded: the byte first, then
        /// the string, position for position with the handler's parameter list.
        /// </summary>
        public void AnsAutonomousIdentify(ref byte a, ref string b)
        {
            if (m_AnsAutonomousIdentifyDelegate != null)
            {
                m_AnsAutonomousIdentifyDelegate(ref a, ref b);
            }
        }

        public __KBIOMAXctl_AnsAutonomousIdentifyV2EventHandler m_AnsAutonomousIdentifyV2Delegate;
        /// <summary>
        /// This call has its own field, separate from the one AnsAutonomousIdentify reads, so
        /// attaching a handler to one does not make the other reach it.
        /// </summary>
        public void AnsAutonomousIdentifyV2(ref byte a, ref byte b, ref string c)
        {
            if (m_AnsAutonomousIdentifyV2Delegate != null)
            {
                m_AnsAutonomousIdentifyV2Delegate(ref a, ref b, ref c);
            }
        }

        public __KBIOMAXctl_AnsLockEventHandler m_AnsLockDelegate;
        public void AnsLock(ref byte a)
        {
            if (m_AnsLockDelegate != null)
            {
                m_AnsLockDelegate(ref a);
            }
        }

        public __KBIOMAXctl_AnsOfflineModeEventHandler m_AnsOfflineModeDelegate;
        public void AnsOfflineMode(ref byte a)
        {
            if (m_AnsOfflineModeDelegate != null)
            {
                m_AnsOfflineModeDelegate(ref a);
            }
        }

        public __KBIOMAXctl_AnsGetTALog1EventHandler m_AnsGetTALog1Delegate;
        /// <summary>
        /// All eight bytes are forwarded by position with no packing or checking, so the handler
        /// must read them in the same order as the parameter list. Swapping two parameters in
        /// either signature would still compile, because the types line up.
        /// </summary>
        public void AnsGetTALog1(ref byte a, ref byte b, ref byte c, ref byte d, ref byte e, ref byte f, ref byte g, ref byte h)
        {
            if (m_AnsGetTALog1Delegate != null)
            {
                m_AnsGetTALog1Delegate(ref a, ref b, ref c, ref d, ref e, ref f, ref g, ref h);
            }
        }

        public __KBIOMAXctl_AnsGetTALog2EventHandler m_AnsGetTALog2Delegate;
        /// <summary>
        /// Seven bytes, then two strings, are passed through in the same order. Nothing is copied
        /// into locals, so changes the handler makes to any of the nine values go straight back to
        /// the caller's variables.
        /// </summary>
        public void AnsGetTALog2(ref byte a, ref byte b, ref byte c, ref byte d, ref byte e, ref byte f, ref byte g, ref string h, ref string i)
        {
            if (m_AnsGetTALog2Delegate != null)
            {
                m_AnsGetTALog2Delegate(ref a, ref b, ref c, ref d, ref e, ref f, ref g, ref h, ref i);
            }
        }

        public __KBIOMAXctl_AnsGetTALogCountEventHandler m_AnsGetTALogCountDelegate;
        public void AnsGetTALogCount(ref byte a, ref byte b, ref byte c)
        {
            if (m_AnsGetTALogCountDelegate != null)
            {
                m_AnsGetTALogCountDelegate(ref a, ref b, ref c);
            }
        }

        public __KBIOMAXctl_AnsDelAllTALogEventHandler m_AnsDelAllTALogDelegate;
        public void AnsDelAllTALog(ref byte a)
        {
            if (m_AnsDelAllTALogDelegate != null)
            {
                m_AnsDelAllTALogDelegate(ref a);
            }
        }

        public __KBIOMAXctl_IdentificationRequestEventHandler m_IdentificationRequestDelegate;
        public void IdentificationRequest(ref string a)
        {
            if (m_IdentificationRequestDelegate != null)
            {
                m_IdentificationRequestDelegate(ref a);
            }
        }

        public __KBIOMAXctl_IdentificationRequestV2EventHandler m_IdentificationRequestV2Delegate;
        public void IdentificationRequestV2(ref string a)
        {
            if (m_IdentificationRequestV2Delegate != null)
            {
                m_IdentificationRequestV2Delegate(ref a);
            }
        }

        public __KBIOMAXctl_FrameDelayEventHandler m_FrameDelayDelegate;
        /// <summary>
        /// Calls with no arguments carry no data: the handler learns only that the call happened,
        /// and nothing flows back to the caller.
        /// </summary>
        public void FrameDelay()
        {
            if (m_FrameDelayDelegate != null)
            {
                m_FrameDelayDelegate();
            }
        }

        public __KBIOMAXctl_FrameErrorEventHandler m_FrameErrorDelegate;
        public void FrameError()
        {
            if (m_FrameErrorDelegate != null)
            {
                m_FrameErrorDelegate();
            }
        }

        public __KBIOMAXctl_ErrOpCodeEventHandler m_ErrOpCodeDelegate;
        public void ErrOpCode()
        {
            if (m_ErrOpCodeDelegate != null)
            {
                m_ErrOpCodeDelegate();
            }
        }

        public __KBIOMAXctl_NodeTimeOutEventHandler m_NodeTimeOutDelegate;
        public void NodeTimeOut()
        {
            if (m_NodeTimeOutDelegate != null)
            {
                m_NodeTimeOutDelegate();
            }
        }

        public __KBIOMAXctl_TCPCloseEventHandler m_TCPCloseDelegate;
        /// <summary>
        /// Like the other argument-free calls, this runs the handler on whatever thread makes the
        /// call into the sink; no thread switch happens here.
        /// </summary>
        public void TCPClose()
        {
            if (m_TCPCloseDelegate != null)
            {
                m_TCPCloseDelegate();
            }
        }

        public __KBIOMAXctl_AnsTestNodeLinkEventHandler m_AnsTestNodeLinkDelegate;
        public void AnsTestNodeLink()
        {
            if (m_AnsTestNodeLinkDelegate != null)
            {
                m_AnsTestNodeLinkDelegate();
            }
        }

        public __KBIOMAXctl_AnsHotResetEventHandler m_AnsHotResetDelegate;
        public void AnsHotReset()
        {
            if (m_AnsHotResetDelegate != null)
            {
                m_AnsHotResetDelegate();
            }
        }

        public __KBIOMAXctl_AnsGetFirmwareVersionEventHandler m_AnsGetFirmwareVersionDelegate;
        /// <summary>
        /// The handler runs synchronously: this method does not return until the handler has
        /// finished, so a slow handler holds up the caller for that long.
        /// </summary>
        public void AnsGetFirmwareVersion(ref byte a, ref byte b)
        {
            if (m_AnsGetFirmwareVersionDelegate != null)
            {
                m_AnsGetFirmwareVersionDelegate(ref a, ref b);
            }
        }

        public __KBIOMAXctl_AnsGetCFGEventHandler m_AnsGetCFGDelegate;
        /// <summary>
        /// Six bytes pass through by reference in order. Nothing here checks their range, since the
        /// byte type already limits each to 0 through 255.
        /// </summary>
        public void AnsGetCFG(ref byte a, ref byte b, ref byte c, ref byte d, ref byte e, ref byte f)
        {
            if (m_AnsGetCFGDelegate != null)
            {
                m_AnsGetCFGDelegate(ref a, ref b, ref c, ref d, ref e, ref f);
            }
        }

        public __KBIOMAXctl_AnsGetCFG2EventHandler m_AnsGetCFG2Delegate;
        /// <summary>
        /// Same six-byte shape as AnsGetCFG, but each method reads only its own field, so one
        /// handler serves both only if it is assigned to both fields.
        /// </summary>
        public void AnsGetCFG2(ref byte a, ref byte b, ref byte c, ref byte d, ref byte e, ref byte f)
        {
            if (m_AnsGetCFG2Delegate != null)
            {
                m_AnsGetCFG2Delegate(ref a, ref b, ref c, ref d, ref e, ref f);
            }
        }

        public __KBIOMAXctl_AnsSetCFGEventHandler m_AnsSetCFGDelegate;
        public void AnsSetCFG()
        {
            if (m_AnsSetCFGDelegate != null)
            {
                m_AnsSetCFGDelegate();
            }
        }

        public __KBIOMAXctl_AnsSetCFG2EventHandler m_AnsSetCFG2Delegate;
        public void AnsSetCFG2()
        {
            if (m_AnsSetCFG2Delegate != null)
            {
                m_AnsSetCFG2Delegate();
            }
        }

        public __KBIOMAXctl_AnsFactoryCFGEventHandler m_AnsFactoryCFGDelegate;
        public void AnsFactoryCFG()
        {
            if (m_AnsFactoryCFGDelegate != null)
            {
                m_AnsFactoryCFGDelegate();
            }
        }

        public __KBIOMAXctl_AnsGetConfigEventHandler m_AnsGetConfigDelegate;
        /// <summary>
        /// Same two-byte shape as AnsUserNum and AnsGetFirmwareVersion, but each has its own
        /// handler type. A delegate instance built for one cannot be stored in another's field
        /// without wrapping it.
        /// </summary>
        public void AnsGetConfig(ref byte a, ref byte b)
        {
            if (m_AnsGetConfigDelegate != null)
            {
                m_AnsGetConfigDelegate(ref a, ref b);
            }
        }

        public __KBIOMAXctl_AnsSetConfigEventHandler m_AnsSetConfigDelegate;
        public void AnsSetConfig(ref byte a)
        {
            if (m_AnsSetConfigDelegate != null)
            {
                m_AnsSetConfigDelegate(ref a);
            }
        }

        public __KBIOMAXctl_AnsGetConfigNetEventHandler m_AnsGetConfigNetDelegate;
        public void AnsGetConfigNet(ref byte a, ref string b)
        {
            if (m_AnsGetConfigNetDelegate != null)
            {
                m_AnsGetConfigNetDelegate(ref a, ref b);
            }
        }

        public __KBIOMAXctl_AnsSetConfigNetEventHandler m_AnsSetConfigNetDelegate;
        public void AnsSetConfigNet(ref byte a)
        {
            if (m_AnsSetConfigNetDelegate != null)
            {
                m_AnsSetConfigNetDelegate(ref a);
            }
        }

        public __KBIOMAXctl_AnsFactoryConfigEventHandler m_AnsFactoryConfigDelegate;
        public void AnsFactoryConfig()
        {
            if (m_AnsFactoryConfigDelegate != null)
            {
                m_AnsFactoryConfigDelegate();
            }
        }

        public __KBIOMAXctl_AnsActivateDigitalOutputEventHandler m_AnsActivateDigitalOutputDelegate;
        public void AnsActivateDigitalOutput()
        {
            if (m_AnsActivateDigitalOutputDelegate != null)
            {
                m_AnsActivateDigitalOutputDelegate();
            }
        }

        public __KBIOMAXctl_AnsSwitchDigitalOutputEventHandler m_AnsSwitchDigitalOutputDelegate;
        public void AnsSwitchDigitalOutput()
        {
            if (m_AnsSwitchDigitalOutputDelegate != null)
            {
                m_AnsSwitchDigitalOutputDelegate();
            }
        }

        public __KBIOMAXctl_OnStatusDigitalOutputEventHandler m_OnStatusDigitalOutputDelegate;
        /// <summary>
        /// The two bytes are handed on untouched; this class gives no meaning to either value, so
        /// any interpretation happens in the attached handler.
        /// </summary>
        public void OnStatusDigitalOutput(ref byte a, ref byte b)
        {
            if (m_OnStatusDigitalOutputDelegate != null)
            {
                m_OnStatusDigitalOutputDelegate(ref a, ref b);
            }
        }

        public __KBIOMAXctl_AnsActivateRelayEventHandler m_AnsActivateRelayDelegate;
        public void AnsActivateRelay()
        {
            if (m_AnsActivateRelayDelegate != null)
            {
                m_AnsActivateRelayDelegate();
            }
        }

        public __KBIOMAXctl_AnsSwitchRelayEventHandler m_AnsSwitchRelayDelegate;
        public void AnsSwitchRelay()
        {
            if (m_AnsSwitchRelayDelegate != null)
            {
                m_AnsSwitchRelayDelegate();
            }
        }

        public __KBIOMAXctl_OnStatusRelayEventHandler m_OnStatusRelayDelegate;
        public void OnStatusRelay(ref byte a, ref byte b)
        {
            if (m_OnStatusRelayDelegate != null)
            {
                m_OnStatusRelayDelegate(ref a, ref b);
            }
        }

        public __KBIOMAXctl_AnsClearDisplayEventHandler m_AnsClearDisplayDelegate;
        public void AnsClearDisplay()
        {
            if (m_AnsClearDisplayDelegate != null)
            {
                m_AnsClearDisplayDelegate();
            }
        }

        public __KBIOMAXctl_AnsWriteDisplayEventHandler m_AnsWriteDisplayDelegate;
        public void AnsWriteDisplay()
        {
            if (m_AnsWriteDisplayDelegate != null)
            {
                m_AnsWriteDisplayDelegate();
            }
        }

        public __KBIOMAXctl_AnsWriteDisplay2EventHandler m_AnsWriteDisplay2Delegate;
        public void AnsWriteDisplay2()
        {
            if (m_AnsWriteDisplay2Delegate != null)
            {
                m_AnsWriteDisplay2Delegate();
            }
        }

        public __KBIOMAXctl_AnsActivateBacklightEventHandler m_AnsActivateBacklightDelegate;
        public void AnsActivateBacklight()
        {
            if (m_AnsActivateBacklightDelegate != null)
            {
                m_AnsActivateBacklightDelegate();
            }
        }

        public __KBIOMAXctl_AnsSwitchBacklightEventHandler m_AnsSwitchBacklightDelegate;
        public void AnsSwitchBacklight()
        {
            if (m_AnsSwitchBacklightDelegate != null)
            {
                m_AnsSwitchBacklightDelegate();
            }
        }

        public __KBIOMAXctl_OnDigitalInputEventHandler m_OnDigitalInputDelegate;
        public void OnDigitalInput(ref byte a)
        {
            if (m_OnDigitalInputDelegate != null)
            {
                m_OnDigitalInputDelegate(ref a);
            }
        }

        public __KBIOMAXctl_AnsGetStatusReaderEventHandler m_AnsGetStatusReaderDelegate;
        /// <summary>
        /// The byte and the string both come back to the caller if the handler reassigns them. A
        /// handler that only reads them leaves the caller's values unchanged.
        /// </summary>
        public void AnsGetStatusReader(ref byte a, ref string b)
        {
            if (m_AnsGetStatusReaderDelegate != null)
            {
                m_AnsGetStatusReaderDelegate(ref a, ref b);
            }
        }

        public __KBIOMAXctl_AnsOpticBarrierEventHandler m_AnsOpticBarrierDelegate;
        public void AnsOpticBarrier(ref byte a)
        {
            if (m_AnsOpticBarrierDelegate != null)
            {
                m_AnsOpticBarrierDelegate(ref a);
            }
        }

        public __KBIOMAXctl_AnsEnableOptBarEventHandler m_AnsEnableOptBarDelegate;
        public void AnsEnableOptBar(ref byte a)
        {
            if (m_AnsEnableOptBarDelegate != null)
            {
                m_AnsEnableOptBarDelegate(ref a);
            }
        }

        public __KBIOMAXctl_AnsDisableOptBarEventHandler m_AnsDisableOptBarDelegate;
        public void AnsDisableOptBar(ref byte a)
        {
            if (m_AnsDisableOptBarDelegate != null)
            {
                m_AnsDisableOptBarDelegate(ref a);
            }
        }

        public __KBIOMAXctl_AnsOutputFPEventHandler m_AnsOutputFPDelegate;
        public void AnsOutputFP()
        {
            if (m_AnsOutputFPDelegate != null)
            {
                m_AnsOutputFPDelegate();
            }
        }

        public __KBIOMAXctl_AnsInputFPEventHandler m_AnsInputFPDelegate;
        /// <summary>
        /// Two strings are forwarded by reference. As with the other methods, the call is ignored
        /// when no handler is attached, leaving both strings as the caller passed them.
        /// </summary>
        public void AnsInputFP(ref string a, ref string b)
        {
            if (m_AnsInputFPDelegate != null)
            {
                m_AnsInputFPDelegate(ref a, ref b);
            }
        }
        /// <summary>
        /// Internal, so only code in this assembly can create a sink; outside code cannot construct
        /// one directly and attaches handlers through the public fields.
        /// </summary>
        internal __KBIOMAXctl_SinkHelper()
        {
            // Every assignment here repeats the default a field already has when the object is
            // created: 0 for the integer and null for each delegate. A new sink therefore starts
            // with no handlers attached, and every forwarding call is dropped until a field is
            // set.
            m_dwCookie = 0;
            m_AnsOutputUARTDelegate = null;
            m_AnsInputUARTDelegate = null;
            m_AnsUserNumDelegate = null;
            m_AnsUserGetDelegate = null;
            m_AnsUserChkDelegate = null;
            m_AnsUserAddDelegate = null;
            m_AnsUserDelDelegate = null;
            m_AnsUserDelAllDelegate = null;
            m_OnKeyDelegate = null;
            m_OnTrackDelegate = null;
            m_AnsAutonomousIdentifyDelegate = null;
            m_AnsAutonomousIdentifyV2Delegate = null;
            m_AnsLockDelegate = null;
            m_AnsOfflineModeDelegate = null;
            m_AnsGetTALog1Delegate = null;
            m_AnsGetTALog2Delegate = null;
            m_AnsGetTALogCountDelegate = null;
            m_AnsDelAllTALogDelegate = null;
            m_IdentificationRequestDelegate = null;
            m_IdentificationRequestV2Delegate = null;
            m_FrameDelayDelegate = null;
            m_FrameErrorDelegate = null;
            m_ErrOpCodeDelegate = null;
            m_NodeTimeOutDelegate = null;
            m_TCPCloseDelegate = null;
            m_AnsTestNodeLinkDelegate = null;
            m_AnsHotResetDelegate = null;
            m_AnsGetFirmwareVersionDelegate = null;
            m_AnsGetCFGDelegate = null;
            m_AnsGetCFG2Delegate = null;
            m_AnsSetCFGDelegate = null;
            m_AnsSetCFG2Delegate = null;
            m_AnsFactoryCFGDelegate = null;
            m_AnsGetConfigDelegate = null;
            m_AnsSetConfigDelegate = null;
            m_AnsGetConfigNetDelegate = null;
            m_AnsSetConfigNetDelegate = null;
            m_AnsFactoryConfigDelegate = null;
            m_AnsActivateDigitalOutputDelegate = null;
            m_AnsSwitchDigitalOutputDelegate = null;
            m_OnStatusDigitalOutputDelegate = null;
            m_AnsActivateRelayDelegate = null;
            m_AnsSwitchRelayDelegate = null;
            m_OnStatusRelayDelegate = null;
            m_AnsClearDisplayDelegate = null;
            m_AnsWriteDisplayDelegate = null;
            m_AnsWriteDisplay2Delegate = null;
            m_AnsActivateBacklightDelegate = null;
            m_AnsSwitchBacklightDelegate = null;
            m_OnDigitalInputDelegate = null;
            m_AnsGetStatusReaderDelegate = null;
            m_AnsOpticBarrierDelegate = null;
            m_AnsEnableOptBarDelegate = null;
            m_AnsDisableOptBarDelegate = null;
            m_AnsOutputFPDelegate = null;
            // A new forwarded call needs its field and method above and, to keep this list
            // complete, a matching null assignment here. Leaving that assignment out changes
            // nothing at run time, since the field defaults to null anyway.
            m_AnsInputFPDelegate = null;
        }
    }
}
