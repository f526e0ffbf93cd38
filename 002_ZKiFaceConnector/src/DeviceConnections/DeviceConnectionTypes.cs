/*
 * Shared types for the device drivers: small enums for device kinds and for naming the operation
 * that failed last, and EventArgs classes that each carry one device event. Every EventArgs class
 * has public readonly fields set once by its constructor, starting with the device's id, name and
 * IP, so handlers read values that cannot change after the event is raised.
 */
using System;

namespace DeviceConnections
{
    /// <summary>
    /// With one member each, this enum and TimeTrackDevicesType default to that member, so an unset
    /// field of either type reads iFace or ZKTimeBell497.
    /// </summary>
    public enum DevicesType
    {
        iFace
    }

    public enum TimeTrackDevicesType
    {
        ZKTimeBell497
    }

    /// <summary>The operation that failed last (DeviceConnection._lastError).</summary>
    public enum LastError
    {
        /// <summary>
        /// Members are numbered from 0 in declaration order, so the first is also the default of an
        /// unassigned LastError field. Inserting a member shifts the numbers of those after it,
        /// while text built from the names is unaffected.
        /// </summary>
        ID_ACCESS_SET_PERIOD_OF_TIME,
        ID_TIME_CLOCK_ACUNLOCK,
        ID_TIME_CLOCK_BEEP,
        ID_TIME_CLOCK_CANCEL_OP,
        ID_TIME_CLOCK_CLEAR_ADM,
        ID_TIME_CLOCK_CLEAR_ALL_DATA,
        ID_TIME_CLOCK_CLEAR_LCD,
        ID_TIME_CLOCK_CLEAR_LOG,
        ID_TIME_CLOCK_DELETE_WORK_CODE,
        ID_TIME_CLOCK_DEVICE_INFO,
        ID_TIME_CLOCK_DISCONNECT,
        ID_TIME_CLOCK_ENABLE_DEVICE,
        ID_TIME_CLOCK_ETHERNET,
        ID_TIME_CLOCK_FIRMWARE_VERSION,
        ID_TIME_CLOCK_GET_ALL_USER_INFO,
        ID_TIME_CLOCK_GET_DEVICE_STATUS,
        ID_TIME_CLOCK_GET_ENROLL_DATA,
        ID_TIME_CLOCK_GET_GENERAL_LOG_FILTER,
        ID_TIME_CLOCK_GET_USER_INFO,
        ID_TIME_CLOCK_GET_WORK_CODE,
        ID_TIME_CLOCK_HASH_REMOVE,
        ID_TIME_CLOCK_IDENTIFY,
        ID_TIME_CLOCK_PLAY_SOUND,
        ID_TIME_CLOCK_PRODUCT_CODE,
        ID_TIME_CLOCK_RELEASE_MOVIMENTS,
        ID_TIME_CLOCK_RESTART,
        ID_TIME_CLOCK_SET_ENROLL_DATA,
        ID_TIME_CLOCK_SET_TIME,
        ID_TIME_CLOCK_SET_USER_INFO,
        ID_TIME_CLOCK_SET_USER_TZ,
        ID_TIME_CLOCK_SET_WORK_CODE,
        ID_TIME_CLOCK_SSR_DELETE_ENROLLDATA,
        ID_TIME_CLOCK_START_ENROLL,
        ID_TIME_CLOCK_WRITE_TO_LCD
    }

    public class DeviceConnErrorEventArgs : EventArgs
    {
        /// <summary>
        /// These are readonly fields, not properties, so a handler can read them but never change
        /// them.
        /// </summary>
        public readonly string IdDevice, Name, Ip, Error;
        public readonly DateTime Date;

        public DeviceConnErrorEventArgs(string idDevice, string name, string ip, DateTime date, string error)
        {
            IdDevice = idDevice; Name = name; Ip = ip; Date = date; Error = error;
        }
    }

    public class DeviceConnNotVerifyEventArgs : EventArgs
    {
        public readonly string IdDevice, Name, Ip;
        public readonly DateTime Date;

        public DeviceConnNotVerifyEventArgs(string idDevice, string name, string ip, DateTime date)
        {
            IdDevice = idDevice; Name = name; Ip = ip; Date = date;
        }
    }

    public class DeviceConnVerifyEventArgs : EventArgs
    {
        public readonly string IdDevice, Name, Ip, WorkCode, CardNumber;
        /// <summary>
        /// EnrollNumber is an int here, while the GeneralLog table keeps enrollNumber as a string.
        /// CardNumber is a string here but a uint in RFIDCardVerifyEventArgs.
        /// </summary>
        public readonly int EnrollNumber, VerifyMethod, AttState, DoorNumber, DeviceEvent;
        public readonly DateTime Date;

        /// <summary>
        /// Parameter order differs from field order: date comes after verifyMethod and before
        /// attState, so positional callers must follow this signature.
        /// </summary>
        public DeviceConnVerifyEventArgs(string idDevice, string name, string ip, int enrollNumber, int verifyMethod, DateTime date, int attState, string workCode, string cardNumber, int doorNumber, int deviceEvent)
        {
            IdDevice = idDevice; Name = name; Ip = ip; EnrollNumber = enrollNumber; VerifyMethod = verifyMethod; Date = date;
            AttState = attState; WorkCode = workCode; CardNumber = cardNumber; DoorNumber = doorNumber; DeviceEvent = deviceEvent;
        }
    }

    public class FingerEventArgs : EventArgs
    {
        public readonly string IdDevice, Name, Ip;
        public readonly int Score;

        public FingerEventArgs(string idDevice, string name, string ip, int score)
        {
            IdDevice = idDevice; Name = name; Ip = ip; Score = score;
        }
    }

    public class EnrollFingerEventArgs : EventArgs
    {
        public readonly string IdDevice, Name, Ip, Description, Template;
        public readonly int EnrollNumber, FingerIndex, TemplateLength, Result;
        public readonly DateTime Date;

        /// <summary>
        /// description comes before date, and template is last, after result.
        /// </summary>
        public EnrollFingerEventArgs(string idDevice, string name, string ip, int enrollNumber, int fingerIndex, int templateLength, string description, DateTime date, int result, string template)
        {
            IdDevice = idDevice; Name = name; Ip = ip; EnrollNumber = enrollNumber; FingerIndex = fingerIndex;
            TemplateLength = templateLength; Description = description; Date = date; Result = result; Template = template;
        }
    }

    public class RFIDCardVerifyEventArgs : EventArgs
    {
        public readonly string IdDevice, Name, Ip;
        /// <summary>
        /// uint holds card numbers above int.MaxValue, up to 4294967295.
        /// </summary>
        public readonly uint CardNumber;

        public RFIDCardVerifyEventArgs(string idDevice, string name, string ip, uint cardNumber)
        {
            IdDevice = idDevice; Name = name; Ip = ip; CardNumber = cardNumber;
        }
    }
}
