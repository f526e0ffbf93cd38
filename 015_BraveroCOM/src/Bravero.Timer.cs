using System;

namespace Bravero
{
    public partial class SLK
    {
        // The timer holds nothing of its own to release when it is disposed.
        private void m_oTimer_Disposed(object sender, EventArgs e)
        {
        }
    }
}
