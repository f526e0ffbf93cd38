/*
 * Checks that LinuxPrint writes the given bytes unchanged to the path it is given, reading them
 * back from a temporary file.
 */
using System.IO;
using Xunit;

public class PrinterTests
{
    [Fact]
    public void LinuxPrintWritesTheDocumentToTheDevicePath()
    {
        string device = Path.GetTempFileName();
        try
        {
            ZaltaNix.Print.LinuxPrint(device, new byte[] { 0x1b, 0x40, (byte)'H', (byte)'i', 0x0a });
            Assert.Equal(new byte[] { 0x1b, 0x40, (byte)'H', (byte)'i', 0x0a }, File.ReadAllBytes(device));
        }
        finally { File.Delete(device); }
    }
}
