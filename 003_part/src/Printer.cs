/*
 * Sends raw document bytes to a printer by writing them to the file path the caller names.
 */
using System.IO;

namespace ZaltaNix
{
    public static class Print
    {
        
        public static void LinuxPrint(string printerName, byte[] docToPrint)
        {
            // OpenOrCreate makes the file if missing and writes from its start without truncating
            // existing content.
            FileStream f = new FileStream(printerName, FileMode.OpenOrCreate, FileAccess.Write);   
            f.Write(docToPrint, 0, docToPrint.Length);
            f.Close();
        }
    }
}
