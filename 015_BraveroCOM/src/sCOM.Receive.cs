using System.IO.Ports;

namespace Bravero
{
    public partial class SerialCom
    {
        // Hands what has arrived on the port to the DataReceived event.
        private void m_oSerial_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            string sData = m_oSerial.ReadExisting();
            if (sData.Length > 0)
            {
                DataReceivedEvent?.Invoke(sData);
            }
        }
    }
}
