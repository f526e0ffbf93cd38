// Stand-in for the event-argument classes of Axzkemkeeper (the AxImp wrapper of ZKTeco's zkemkeeper SDK),
// with the fields ZKiFaceConnector's CtrlBioComm_On* handlers read.
namespace Axzkemkeeper
{
    public class _IZKEMEvents_OnAttTransactionExEvent
    {
        public string enrollNumber;
        public int isInValid, attState, verifyMethod, year, month, day, hour, minute, second, workCode;
    }

    public class _IZKEMEvents_OnEnrollFingerEvent
    {
        public int enrollNumber, fingerIndex, actionResult, templateLength;
    }

    public class _IZKEMEvents_OnFingerFeatureEvent { public int score; }

    public class _IZKEMEvents_OnHIDNumEvent { public int cardNumber; }

    public class _IZKEMEvents_OnVerifyEvent { public int userID; }

    /// <summary>
    /// Empty here; zkemkeeper's OnAlarm arguments carry alarmType, enrollNumber and verified.
    /// </summary>
    public class _IZKEMEvents_OnAlarmEvent { }

    public class _IZKEMEvents_OnDeleteTemplateEvent { }

    public class _IZKEMEvents_OnDoorEvent { }

    public class _IZKEMEvents_OnEMDataEvent { }

    public class _IZKEMEvents_OnEmptyCardEvent { }

    public class _IZKEMEvents_OnKeyPressEvent { }

    public class _IZKEMEvents_OnNewUserEvent { }

    public class _IZKEMEvents_OnWriteCardEvent { }
}
