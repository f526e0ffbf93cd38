using System;

namespace Bravero
{
    public partial class SLK
    {
        // The timer holds nothing of its own to release when it is disposed.
        private void m_oTimer_Disposed(object sender, EventArgs e)
        {
        }

        // Each tick (100 ms) counts the running transaction of every block; one that timed out raises NodeTimeOut.
        private void m_oTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            for (byte block = 1; block <= 5; block++)
            {
                if (TransactionTMO(block) && NodeTimeOutEvent != null)
                {
                    NodeTimeOutEvent();
                }
            }
        }
    }
}
