using System.Linq;
using System.Runtime.CompilerServices;

namespace Bravero
{
    class DataFIFO
    {

        /////////////////////////////////////////////////////////////
        // estructura de datos

        private struct Node
        {
            public int m_iIndexCmd;  // puntero a la primera trama
            public int m_iNumCmd;    // número de tramas en la cola
            public int m_iNumRetry;  // número de reintentos
            public int m_iTimeOut;  // time out del node

            public string[] m_sTxData;  // contents of frame data
            public string[] m_sTxETB;  // contents of extended data
            public byte[] m_iTxGroup; // grupos de cada mensaje
            public bool[] m_bTxRetry; // reintentable el mensaje en su grupo
        };

        private Node[] m_oNodes;
        private int m_iMaxNode;
        private int m_iMaxCmd;

        // retries
        public int m_iParRetryNum;
        public int m_iParRetryTOut;
        const int PAR_RETRY_NUM = 3;
        const int PAR_RETRY_TIME = 20;

        public delegate void EnviaTramaEventHandler(int iNumNode, string sData, string sExtraData);
        public event EnviaTramaEventHandler EnviaTrama;

        public delegate void NodeTimeOutEventHandler(int iNumNode);
        public event NodeTimeOutEventHandler NodeTimeOut;

        /////////////////////////////////////////////////////////////
        // timer

        private System.Timers.Timer m_oTimer;

        /////////////////////////////////////////////////////////////
        // constructor
        public DataFIFO(int iMaxNode, int iMaxCmd)
        {
            int i;

            // numero máximo
            m_iMaxNode = iMaxNode;
            m_iMaxCmd = iMaxCmd;

            // parámetros de los reintentos
            m_iParRetryNum = PAR_RETRY_NUM;
            m_iParRetryTOut = PAR_RETRY_TIME;

            // prepara el área de memoria de datos
            m_oNodes = new Node[m_iMaxNode + 1];
            for (i = 0; i <= m_iMaxNode; i++)
            {
                m_oNodes[i].m_sTxData = new string[m_iMaxCmd + 1];
                m_oNodes[i].m_sTxETB = new string[m_iMaxCmd + 1];
                m_oNodes[i].m_iTxGroup = new byte[m_iMaxCmd + 1];
                m_oNodes[i].m_bTxRetry = new bool[m_iMaxCmd + 1];
            }

            // resetea las colas
            Reset();

            // timer
            m_oTimer = new System.Timers.Timer();
            m_oTimer.Elapsed += m_oTimer_Elapsed;
            m_oTimer.Interval = 100;
            m_oTimer.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Reset()
        {

            int i;  // node counter
            int j;  // cmds counter

            for (i = 0; i <= m_iMaxNode; i++)
            {
                m_oNodes[i].m_iIndexCmd = 1;
                m_oNodes[i].m_iNumCmd = 0;
                m_oNodes[i].m_iNumRetry = 0;
                m_oNodes[i].m_iTimeOut = 0;
                for (j = 0; j <= m_iMaxCmd; j++)
                {
                    m_oNodes[i].m_sTxData[j] = "";
                    m_oNodes[i].m_sTxETB[j] = "";
                    m_oNodes[i].m_iTxGroup[j] = 0;
                    m_oNodes[i].m_bTxRetry[j] = false;
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public int FIFO_IN(int iNumNode, byte iGroup, bool bRetry, string sTxTrama, string sETB)
        {
            int iPointerCmd;
            int iNumCmds;

            // add cmd to the tail of the queue of the node

            if (m_oNodes[iNumNode].m_iNumCmd < m_iMaxCmd)
            {
                iPointerCmd = (m_oNodes[iNumNode].m_iIndexCmd + m_oNodes[iNumNode].m_iNumCmd - 1) % m_iMaxCmd + 1;
                m_oNodes[iNumNode].m_iNumCmd = m_oNodes[iNumNode].m_iNumCmd + 1;

                m_oNodes[iNumNode].m_sTxData[iPointerCmd] = sTxTrama;
                m_oNodes[iNumNode].m_sTxETB[iPointerCmd] = sETB;
                m_oNodes[iNumNode].m_iTxGroup[iPointerCmd] = iGroup;
                m_oNodes[iNumNode].m_bTxRetry[iPointerCmd] = bRetry;

                iNumCmds = m_oNodes[iNumNode].m_iNumCmd;
            }
            else
            {
                iNumCmds = 0;
            }

            // si es el único y envía !!
            if (iNumCmds == 1)
            {
                FIFO_Send(iNumNode);
            }

            return iNumCmds;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool FIFO_Event(int iNumNode, byte iGroup)
        {
            bool bResult = false;

            // si le toca o es error!!
            if ((iGroup == m_oNodes[iNumNode].m_iTxGroup[m_oNodes[iNumNode].m_iIndexCmd]) | (iGroup == 0))
            {
                // kill Tout
                m_oNodes[iNumNode].m_iTimeOut = 0;

                // erase from queue !!
                if (FIFO_OUT(iNumNode) != 0)
                {
                    // si quedan tránsitos, lo pone en cola
                    FIFO_Send(iNumNode);
                }
                bResult = true;
            }

            return bResult;
        }

        private int FIFO_OUT(int iNumNode)
        {
            int iNumCmds;

            // erase from queue !!
            if (m_oNodes[iNumNode].m_iNumCmd > 0)
            {
                m_oNodes[iNumNode].m_iIndexCmd = (m_oNodes[iNumNode].m_iIndexCmd) % m_iMaxCmd + 1;
                m_oNodes[iNumNode].m_iNumCmd = m_oNodes[iNumNode].m_iNumCmd - 1;
            }

            iNumCmds = m_oNodes[iNumNode].m_iNumCmd;

            return iNumCmds;
        }

        private byte FIFO_Send(int iNumNode)
        {
            byte iResult = 0;

            if (m_oNodes[iNumNode].m_iNumCmd > 0)
            {
                m_oNodes[iNumNode].m_iNumRetry = 0;

                FIFO_ReSend(iNumNode);
            }

            return iResult;
        }

        private byte FIFO_ReSend(int iNumNode)
        {
            byte iResult = 0;

            if (m_oNodes[iNumNode].m_iNumCmd > 0)
            {

                // reinicia time out
                m_oNodes[iNumNode].m_iTimeOut = m_iParRetryTOut;

                // envia trama
                if (EnviaTrama != null)
                {
                    EnviaTrama(iNumNode, (string)m_oNodes[iNumNode].m_sTxData[m_oNodes[iNumNode].m_iIndexCmd], (string)m_oNodes[iNumNode].m_sTxETB[m_oNodes[iNumNode].m_iIndexCmd]);
                }
            }

            return iResult;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        private void m_oTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            int i;

            for (i = 0; i <= m_iMaxNode; i++)
            {
                // nodos que tienen time out !!
                if (m_oNodes[i].m_iTimeOut != 0)
                {
                    // decrement counter
                    m_oNodes[i].m_iTimeOut = m_oNodes[i].m_iTimeOut - 1;

                    // si termina el tiempo
                    if (m_oNodes[i].m_iTimeOut == 0)
                    {
                        // incrementa número de reintentos
                        m_oNodes[i].m_iNumRetry = m_oNodes[i].m_iNumRetry + 1;

                        // verifica si drop de trama o fin del proceso
                        if ((m_oNodes[i].m_iNumRetry < m_iParRetryNum) & m_oNodes[i].m_bTxRetry[m_oNodes[i].m_iIndexCmd])
                        {
                            // intenta reenviar la trama
                            FIFO_ReSend(i);
                        }
                        else
                        {
                            if (NodeTimeOut != null)
                            {
                                NodeTimeOut(i);
                            }

                            // remove command from queue
                            if (FIFO_OUT(i) != 0)
                            {
                                // si quedan tránsitos, lo pone en cola
                                FIFO_Send(i);
                            }
                        }
                    }
                }
            }
        }
    }
}
