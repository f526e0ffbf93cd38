/*
 * Wraps one SerialPort behind methods that return byte status codes instead of throwing. Connect
 * first parses a comma-separated settings string through SetComConfig. Only when that succeeds
 * does it fix handshake, line signals, encoding and timeouts, and then open the port. SendData
 * writes text in chunks of m_iMaxCharSend characters, and Disconnect closes the port. Connect,
 * Disconnect, SendData and SetComConfig catch every exception and turn it into a code. Subscribers
 * to DataReceived are kept in a delegate field, and the port's own DataReceived event is routed to
 * m_oSerial_DataReceived through the m_oSerial property.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using static Microsoft.VisualBasic.Conversion;
using static Microsoft.VisualBasic.FileIO.FileSystem;
using static Microsoft.VisualBasic.Information;
using static Microsoft.VisualBasic.Interaction;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


namespace Bravero
{
    public partial class SerialCom
    {

        /// <summary>
        /// Returned unchanged by GetVersion.
        /// </summary>
        private const string strCTLVER = "VER 1.00";


        /// <summary>
        /// Chunk size for SendData, set to 250 in the constructor, so a 600-character string goes
        /// out as writes of 250, 250 and 100 characters.
        /// </summary>
        private int m_iMaxCharSend;

        [AccessedThroughProperty("m_oSerial")]
        private SerialPort _m_oSerial;
        /// <summary>
        /// Replacing the port moves the DataReceived subscription with it. The handler is detached
        /// from the old instance before the assignment and attached to the new one, so only the
        /// current port feeds m_oSerial_DataReceived. The setter is synchronized so two assignments
        /// cannot interleave.
        /// </summary>
        private SerialPort m_oSerial
        {
            [DebuggerNonUserCode]
            get => _m_oSerial;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            set
            {
                SerialDataReceivedEventHandler value2 = m_oSerial_DataReceived;
                if (_m_oSerial != null)
                {
                    _m_oSerial.DataReceived -= value2;
                }

                _m_oSerial = value;
                if (_m_oSerial != null)
                {
                    _m_oSerial.DataReceived += value2;
                }
            }
        }


        /// <summary>
        /// Subscribers are combined into or removed from DataReceivedEvent under a lock on this
        /// instance.
        /// </summary>
        public event DataReceivedEventHandler DataReceived
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            add
            {
                DataReceivedEvent = (DataReceivedEventHandler)Delegate.Combine(DataReceivedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode]
            remove
            {
                DataReceivedEvent = (DataReceivedEventHandler)Delegate.Remove(DataReceivedEvent, value);
            }
        }

        public delegate void DataReceivedEventHandler(string sData);



        /// <summary>
        /// Backing multicast delegate for DataReceived; it is null while nobody is subscribed.
        /// </summary>
        private DataReceivedEventHandler DataReceivedEvent;

        /// <summary>
        /// Assigning through the property attaches the port handler at once, but the port stays
        /// closed until Connect.
        /// </summary>
        public SerialCom()
        {
            m_iMaxCharSend = 250;
            m_oSerial = new SerialPort();
        }

        public string GetVersion()
        {
            string result = strCTLVER;
            return result;
        }

        /// <summary>
        /// Returns 0 when the port is opened and 251 if it is already open. It passes on 252 when
        /// sParam is badly formed and 255 when SetComConfig threw. Any exception while applying the
        /// settings or opening gives 253.
        /// </summary>
        public byte Connect(string sParam)
        {
            byte result;
            try
            {
                if (m_oSerial.IsOpen)
                {
                    result = 251;
                }
                else
                {
                    byte b = SetComConfig(sParam);
                    if (b == 0)
                    {
                        m_oSerial.Handshake = Handshake.None;
                        m_oSerial.DtrEnable = false;
                        m_oSerial.RtsEnable = false;
                        // Code page 28591 (ISO-8859-1) maps each byte 0 to 255 to exactly one
                        // character, so byte values survive the conversion to and from strings.
                        m_oSerial.Encoding = Encoding.GetEncoding(28591);
                        // Reads and writes throw after 500 ms instead of blocking indefinitely.
                        m_oSerial.ReadTimeout = 500;
                        m_oSerial.WriteTimeout = 500;
                        m_oSerial.Open();
                        result = 0;
                    }
                    else
                    {
                        result = b;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                result = 253;
                ProjectData.ClearProjectError();
            }

            return result;
        }

        /// <summary>
        /// Returns 1 when there is no port or it is already closed, 0 after closing, and 255 if
        /// Close throws.
        /// </summary>
        public byte Disconnect()
        {
            byte result;
            try
            {
                if (m_oSerial == null)
                {
                    result = 1;
                }
                else if (!m_oSerial.IsOpen)
                {
                    result = 1;
                }
                else
                {
                    m_oSerial.Close();
                    result = 0;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                result = 255;
                ProjectData.ClearProjectError();
            }

            return result;
        }

        /// <summary>
        /// Returns 1 when the port is missing or closed, 0 after all chunks are written, and 255 if
        /// a write fails or times out. Chunks written before the failure stay sent.
        /// </summary>
        public byte SendData(string sData)
        {
            int num = default;
            byte result;
            try
            {
                if (m_oSerial == null)
                {
                    result = 1;
                }
                else if (!m_oSerial.IsOpen)
                {
                    result = 1;
                }
                else
                {
                    // This is a 1-based loop over chunk start positions, stepping by
                    // m_iMaxCharSend. With a positive step the sign terms are 0, so the test
                    // reduces to num <= num2. Example: 600 characters give starts 1, 251 and 501.
                    // An empty string gives num2 = 0, so nothing is written and 0 is returned.
                    int arg_2E_0 = 1;
                    int num2 = Strings.Len(sData);
                    int num3 = checked(m_iMaxCharSend);
                    num = arg_2E_0;
                    while ((num3 >> 31 ^ num) <= (num3 >> 31 ^ num2))
                    {
                        // Mid clamps the last chunk to the characters that remain.
                        m_oSerial.Write(Strings.Mid(sData, num, m_iMaxCharSend));
                        num = checked(num + num3);
                    }

                    result = 0;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                result = 255;
                ProjectData.ClearProjectError();
            }

            return result;
        }

        public bool IsOpen()
        {
            return m_oSerial.IsOpen;
        }

        /// <summary>
        /// Parses "port,baud,parity,databits,stopbits". For example, "3,9600,n,8,1" has commas at
        /// 2, 7, 9 and 11, giving PortName COM3, BaudRate 9600, Parity None, DataBits 8 and
        /// StopBits One. Returns 0 on success, 252 on a bad format, and 255 if a property setter
        /// rejects a value.
        /// </summary>
        private byte SetComConfig(string sParam)
        {
            byte result;
            try
            {
                int num = Strings.InStr(1, sParam, ",");
                int num2 = Strings.InStr(checked(num + 1), sParam, ",");
                int num3 = Strings.InStr(checked(num2 + 1), sParam, ",");
                int num4 = Strings.InStr(checked(num3 + 1), sParam, ",");
                // InStr returns 0 when no further comma exists, so fewer than four commas breaks
                // the strict ordering and the string is rejected before any setting changes.
                if (num < num2 & num2 < num3 & num3 < num4)
                {
                    m_oSerial.PortName = "COM" + Strings.Mid(sParam, 1, checked(num - 1));
                    string @string = Strings.Mid(sParam, checked(num + 1), checked(num2 - num - 1));
                    m_oSerial.BaudRate = checked((int)Math.Round(Val(@string)));
                    // Only the first character of the parity field is read, and the comparisons
                    // are case-sensitive. Anything other than n, e, o, s or m falls back to None.
                    @string = Strings.Mid(sParam, checked(num2 + 1), 1);
                    string text = @string;
                    if (Operators.CompareString(text, "n", false) == 0)
                    {
                        m_oSerial.Parity = Parity.None;
                    }
                    else if (Operators.CompareString(text, "e", false) == 0)
                    {
                        m_oSerial.Parity = Parity.Even;
                    }
                    else if (Operators.CompareString(text, "o", false) == 0)
                    {
                        m_oSerial.Parity = Parity.Odd;
                    }
                    else if (Operators.CompareString(text, "s", false) == 0)
                    {
                        m_oSerial.Parity = Parity.Space;
                    }
                    else if (Operators.CompareString(text, "m", false) == 0)
                    {
                        m_oSerial.Parity = Parity.Mark;
                    }
                    else
                    {
                        m_oSerial.Parity = Parity.None;
                    }

                    // A single character is read, so the data bits must be one digit. Val gives 0
                    // for a non-digit, which the DataBits setter rejects, and that lands in the
                    // catch.
                    @string = Strings.Mid(sParam, checked(num3 + 1), 1);
                    m_oSerial.DataBits = checked((int)Math.Round(Val(@string)));
                    // The stop-bits field is the whole remainder, so "1.5" can match. Unrecognised
                    // text falls back to One.
                    @string = Strings.Mid(sParam, checked(num4 + 1));
                    string text2 = @string;
                    if (Operators.CompareString(text2, "0", false) == 0)
                    {
                        m_oSerial.StopBits = StopBits.None;
                    }
                    else if (Operators.CompareString(text2, "1", false) == 0)
                    {
                        m_oSerial.StopBits = StopBits.One;
                    }
                    else if (Operators.CompareString(text2, "1.5", false) == 0)
                    {
                        m_oSerial.StopBits = StopBits.OnePointFive;
                    }
                    else if (Operators.CompareString(text2, "2", false) == 0)
                    {
                        m_oSerial.StopBits = StopBits.Two;
                    }
                    else
                    {
                        m_oSerial.StopBits = StopBits.One;
                    }

                    result = 0;
                }
                else
                {
                    result = 252;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                result = 255;
                ProjectData.ClearProjectError();
            }

            return result;
        }
    }
}
