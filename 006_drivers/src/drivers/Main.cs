/*
 * Drives a UnifiedPOS receipt printer through the Microsoft.PointOfService library. Connect finds
 * the device by logical name, then opens, claims and enables it, and sets the ready flag.
 * PrintTicket sends the header, customer form, total, description, note and date lines to the
 * receipt station and ends with TransactionPrint. Disconnect undoes Connect and clears the flag.
 * All printing goes through the shared m_Printer, so Connect must succeed before PrintTicket is
 * called.
 */
using System;
using Microsoft.PointOfService;

namespace EpsonPrinterDriver
{
    public class Main
    {
        /// <summary>
        /// Class representing an Epson Printer driver and associated functions.
        /// </summary>

        private const int MAX_LINE_WIDTHS = 2;  //2 widths supported

        /// <summary>
        /// Set true only when Connect has run through Open, Claim and enabling. Any failure in
        /// Connect, and every Disconnect, sets it false.
        /// </summary>
        private bool isReady;

        /// <summary>
        /// Stays null until CreateInstance in Connect succeeds. It can be set even when isReady
        /// ends false, if Open or Claim later throws.
        /// </summary>
        public PosPrinter m_Printer;

        public Main()
        {
        }

        /// <summary>
        /// Pads with spaces so the label sits at the left and the price at the right of a line
        /// iLineChars wide. For example, 21, "Total:" (6) and "12.5 eur" (8) give 7 spaces and 21
        /// characters. If the two texts are already as long as the width or longer, the count is
        /// zero or negative and no spaces are added.
        /// </summary>
        public string MakePrintString(int iLineChars, string strBuf, string strPrice)
        {
            int nPackItems = 0;
            string retStr = "";

            // If strBuf or strPrice is null, reading Length throws and the catch swallows it. The
            // concatenation below then returns the texts with no padding, since C# treats null as
            // empty when joining strings.
            try
            {
                nPackItems = iLineChars - (strBuf.Length + strPrice.Length);

                for (int i = 0; i < nPackItems; i++)
                    retStr = retStr + " ";
            }
            catch (Exception)
            {
            }

            return strBuf + retStr + strPrice;
        }

        /// <summary>
        /// Returns true only when every print call succeeds. A PosControlException, like any other
        /// exception, reaches the caller, so the method never returns false.
        /// </summary>
        public Boolean PrintTicket(string company, string adress1, string adress2, string adress3, string phoneNumber, string nif, string email, string serviceDescription, string note, DateTime date, long number, double value)
        {
            try
            {
                int[] originalLineChar;
                int[] largerLineChars = new int[2];
                long recLineCharWidths;

                String centerTextStyle = "\x1b|cA";
                String centerBoldTextStyle = "\x1b|bC";
                String centerLargeTextStyle = "\x1b|2C";
                String centerSmallUeFTextStyle = "\x1b|20uF";
                String resetTextStyle = "\x1b|fP";
                String centerSmallTextAndLargerLinesStyle = "\x1b|N";

                // Both names refer to the same array. Once GetRecLineChars fills it,
                // originalLineChar[0] holds the first entry of RecLineCharsList, not the width
                // that was in effect before.
                originalLineChar = largerLineChars;

                //Print Company Name
                m_Printer.PrintNormal(PrinterStation.Receipt, centerTextStyle + centerBoldTextStyle + centerLargeTextStyle + company + "\n");

                //Print Company Adress
                m_Printer.PrintNormal(PrinterStation.Receipt, centerTextStyle + adress1 + "\n");
                m_Printer.PrintNormal(PrinterStation.Receipt, centerTextStyle + adress2 + "\n");
                m_Printer.PrintNormal(PrinterStation.Receipt, centerTextStyle + adress3 + "\n");


                //Print Company telephone number
                m_Printer.PrintNormal(PrinterStation.Receipt, centerTextStyle + "Tlf: " + phoneNumber + "\n");

                //Print Company nif
                m_Printer.PrintNormal(PrinterStation.Receipt, centerTextStyle + "NIF: " + nif + "\n");

                //Print Company Email
                m_Printer.PrintNormal(PrinterStation.Receipt, centerTextStyle + "Email: " + email + "\n");


                //Print customer identification
                m_Printer.PrintNormal(PrinterStation.Receipt, centerSmallUeFTextStyle + "");
                m_Printer.PrintNormal(PrinterStation.Receipt, centerBoldTextStyle + "Idenficação do Cliente\n");
                m_Printer.PrintNormal(PrinterStation.Receipt, "Nome:___________________________________\n");
                m_Printer.PrintNormal(PrinterStation.Receipt, "Morada:_________________________________\n");
                m_Printer.PrintNormal(PrinterStation.Receipt, "Localidade:_____________________________\n");
                m_Printer.PrintNormal(PrinterStation.Receipt, "NIF:____________________________________\n");
                m_Printer.PrintNormal(PrinterStation.Receipt, centerSmallUeFTextStyle + "");


                //Print the value
                string right = MakePrintString(m_Printer.RecLineChars/2, "Total:", value + " eur");
                m_Printer.PrintNormal(PrinterStation.Receipt, centerSmallUeFTextStyle + "");
                m_Printer.PrintNormal(PrinterStation.Receipt, centerBoldTextStyle + centerLargeTextStyle + right + "\n");
                m_Printer.PrintNormal(PrinterStation.Receipt, centerSmallUeFTextStyle + "");


                //Print the description of the service
                m_Printer.PrintNormal(PrinterStation.Receipt, "Descrição do Serviço\n");
                // The printer's second listed width is used only when it reports at least two.
                // Afterwards RecLineChars is set back to the first listed entry. With fewer widths
                // the text is printed at the current width.
                recLineCharWidths = GetRecLineChars(ref largerLineChars);
                if (recLineCharWidths >= 2)
                {
                    m_Printer.RecLineChars = largerLineChars[1];
                    m_Printer.PrintNormal(PrinterStation.Receipt, centerSmallTextAndLargerLinesStyle + serviceDescription + "\n");
                    m_Printer.RecLineChars = originalLineChar[0];
                }
                else
                {
                    m_Printer.PrintNormal(PrinterStation.Receipt, centerSmallTextAndLargerLinesStyle + serviceDescription + "\n");
                }

                m_Printer.PrintNormal(PrinterStation.Receipt, centerSmallUeFTextStyle + "");


                //Print the note
                m_Printer.PrintNormal(PrinterStation.Receipt, "Nota\n");
                recLineCharWidths = GetRecLineChars(ref largerLineChars);
                if (recLineCharWidths >= 2)
                {
                    m_Printer.RecLineChars = largerLineChars[1];
                    m_Printer.PrintNormal(PrinterStation.Receipt, centerTextStyle + note + "\n");
                    m_Printer.RecLineChars = originalLineChar[0];
                }
                else
                {
                    m_Printer.PrintNormal(PrinterStation.Receipt, centerTextStyle + note + "\n");
                }

                
                //Print the date & number
                string sendToPrinter = date.ToString("dd-MM-yyyy HH:mm") + " - " + number;
                recLineCharWidths = GetRecLineChars(ref largerLineChars);
                if (recLineCharWidths >= 2)
                {
                    m_Printer.RecLineChars = largerLineChars[1];
                    m_Printer.PrintNormal(PrinterStation.Receipt, centerTextStyle + sendToPrinter + "\n");
                    m_Printer.RecLineChars = originalLineChar[0];
                }
                else
                {
                    m_Printer.PrintNormal(PrinterStation.Receipt, centerTextStyle + sendToPrinter + "\n");
                }


                //Print nothing!
                m_Printer.PrintNormal(PrinterStation.Receipt, resetTextStyle + "");

                // Called once, after every line has been queued.
                m_Printer.TransactionPrint(PrinterStation.Receipt, PrinterTransactionControl.Normal);
            }
            catch (PosControlException ex)
            {
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// Copies at most MAX_LINE_WIDTHS entries of RecLineCharsList into the caller's array and
        /// returns how many it copied, from 0 to 2. The caller's array must hold at least two
        /// items. Slots beyond the returned count are left as they were.
        /// </summary>
        private long GetRecLineChars(ref int[] RecLineChars)
        {
            long recLineCharsWidths;

            long lengthOfArray = m_Printer.RecLineCharsList.GetLength(0);

            if (lengthOfArray == 0)
            {
                recLineCharsWidths = 0;
            }
            else
            {
                if (lengthOfArray > MAX_LINE_WIDTHS)
                {
                    lengthOfArray = MAX_LINE_WIDTHS;
                }

                for (int i = 0; i < lengthOfArray; i++)
                {
                    RecLineChars[i] = m_Printer.RecLineCharsList[i];
                }
                recLineCharsWidths = lengthOfArray;
            }

            return recLineCharsWidths;
        }

        /// <summary>
        /// Any exception from GetDevice or CreateInstance is caught. For Open, Claim and enabling,
        /// only PosControlException is caught, and any other exception propagates with isReady
        /// unchanged.
        /// </summary>
        public void Connect()
        {
            string logicalName = "PosPrinter";

            try
            {
                PosExplorer explorer = new PosExplorer();

                DeviceInfo devinfo = null;

                try
                {
                    devinfo = explorer.GetDevice(DeviceType.PosPrinter, logicalName);

                    m_Printer = (PosPrinter)explorer.CreateInstance(devinfo);
                }
                catch (Exception)
                {
                    isReady = false;
                    return;
                }

                // UnifiedPOS needs the device opened, then claimed (here with a 1000 ms timeout),
                // then enabled, so these steps must stay in this order.
                m_Printer.Open();
                m_Printer.Claim(1000);
                m_Printer.DeviceEnabled = true;

            }
            catch (PosControlException)
            {
                isReady = false;
                return;
            }

            isReady = true;
        }

        /// <summary>
        /// Takes the steps of Connect in reverse order. Close sits in finally, so it still runs
        /// when disabling or Release throws a PosControlException.
        /// </summary>
        public void Disconnect()
        {
            if (m_Printer != null)
            {
                try
                {
                    m_Printer.DeviceEnabled = false;
                    m_Printer.Release();
                }
                catch (PosControlException)
                {
                }
                finally
                {
                    m_Printer.Close();
                }
            }

            isReady = false;
        }

        /// <summary>
        /// The setter changes only the flag and does not touch the device.
        /// </summary>
        public Boolean IsReady
        {
            get { return isReady; }
            set { isReady = value; }
        }
    }
}
