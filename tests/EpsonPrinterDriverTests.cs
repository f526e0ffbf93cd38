/*
 * Checks the POS printer driver by pointing its output at a temporary file through the
 * POS_PRINTER_FILE environment variable and reading back the ticket text with its escape
 * sequences. Without that variable, Connect finds no printer and IsReady stays false. The variable
 * is cleared in finally because the second test relies on it being absent.
 */
using System;
using System.IO;
using Xunit;

public class EpsonPrinterDriverTests
{
    [Fact]
    public void PrintedTicketCanBeReadBack()
    {
        string file = Path.GetTempFileName();
        Environment.SetEnvironmentVariable("POS_PRINTER_FILE", file);
        try
        {
            var printer = new EpsonPrinterDriver.Main();
            printer.Connect();
            Assert.True(printer.IsReady);
            Assert.True(printer.PrintTicket("ACME", "Rua 1", "1000-001", "Lisboa", "210000000", "500000000", "geral@acme.pt",
                "Repair", "Thanks", new DateTime(2024, 5, 6, 14, 30, 0), 42, 12));
            printer.Disconnect();
            string ticket = File.ReadAllText(file);
            Assert.Contains("\x1b|cATlf: 210000000\n", ticket);
            Assert.Contains("Total:         12 eur\n", ticket);
            // The date is formatted dd-MM-yyyy HH:mm and followed by the ticket number 42.
            Assert.Contains("06-05-2024 14:30 - 42\n", ticket);
            Assert.EndsWith("\x1b|fP", ticket);
        }
        finally
        {
            Environment.SetEnvironmentVariable("POS_PRINTER_FILE", null);
            File.Delete(file);
        }
    }

    [Fact]
    public void WithNoPrinterConnectLeavesItNotReady()
    {
        var printer = new EpsonPrinterDriver.Main();
        printer.Connect();
        Assert.False(printer.IsReady);
    }
}
