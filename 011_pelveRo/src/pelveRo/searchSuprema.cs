/*
 * Lists the BioStar 1 readers found at the search address and writes back the network settings
 * edited in the grid. SearchDevices and SaveDevice each open their own UDP handle through Open and
 * close it in a finally block. Check turns every non-success SDK result into an exception, which
 * the base class's click handlers show in the status label.
 */
using System;
using System.Data;
using AccessLogic;
using BioStarSDK;

namespace pelveRo
{
    /// <summary>
    /// Terminais Suprema (BioStar 1): pesquisa os leitores de biometria na rede e grava a configuração de rede
    /// (DHCP, IP, máscara, gateway, porta) do leitor selecionado.
    /// </summary>
    public class searchSuprema : searchBase
    {
        /// <summary>
        /// Inicializa o controlo.
        /// </summary>
        /// <param name="acTrck">Referência ao acTrack que chamou o form principal (null se não houver).</param>
        public searchSuprema(AccessTrack acTrck) : base(acTrck, "Gravar configuração")
        {
        }

        protected override DataTable SearchDevices(string address)
        {
            var devices = new DataTable();
            // ID and Tipo are read-only, so only the five network columns can be edited in the
            // grid; the row's ID later picks the device to write to.
            devices.Columns.Add("ID", typeof(uint)).ReadOnly = true;
            devices.Columns.Add("Tipo", typeof(int)).ReadOnly = true;
            devices.Columns.Add("DHCP", typeof(bool));
            devices.Columns.Add("IP", typeof(string));
            devices.Columns.Add("Máscara", typeof(string));
            devices.Columns.Add("Gateway", typeof(string));
            devices.Columns.Add("Porta", typeof(int));

            int handle = Open(address);
            try
            {
                int numOfDevice = 0;
                // The loop reads only the first numOfDevice entries of these 64-slot arrays.
                uint[] deviceIDs = new uint[64];
                int[] deviceTypes = new int[64];
                Check(BSSDK.BS_SearchDeviceInLAN(handle, ref numOfDevice, deviceIDs, deviceTypes), "BS_SearchDeviceInLAN");
                for (int i = 0; i < numOfDevice; i++)
                {
                    var config = new BSIPConfig();
                    Check(BSSDK.BS_ReadNetworkConfigUDP(handle, deviceIDs[i], ref config), "BS_ReadNetworkConfigUDP");
                    // Values are added in column order, so this list has to change whenever the
                    // columns above change.
                    devices.Rows.Add(deviceIDs[i], deviceTypes[i], config.useDHCP, config.ipAddr, config.subnetMask, config.gateway, config.port);
                }
            }
            finally
            {
                // This runs even when Check throws partway through the loop, so the handle is
                // closed on every path once Open has returned.
                BSSDK.BS_CloseSocket(handle);
            }
            return devices;
        }

        protected override void SaveDevice(string address, DataRow device)
        {
            // Only the five edited columns fill the config. A cell left empty holds DBNull, which
            // makes the bool or int cast throw; the base class's Save handler then reports the
            // error.
            var config = new BSIPConfig
            {
                useDHCP = (bool)device["DHCP"],
                ipAddr = device["IP"].ToString(),
                subnetMask = device["Máscara"].ToString(),
                gateway = device["Gateway"].ToString(),
                port = (int)device["Porta"]
            };
            int handle = Open(address);
            try
            {
                Check(BSSDK.BS_WriteNetworkConfigUDP(handle, (uint)device["ID"], ref config), "BS_WriteNetworkConfigUDP");
            }
            finally
            {
                BSSDK.BS_CloseSocket(handle);
            }
        }

        private static int Open(string address)
        {
            int handle = 0;
            Check(BSSDK.BS_InitSDK(), "BS_InitSDK");
            Check(BSSDK.BS_OpenInternalUDP(address, ref handle), "BS_OpenInternalUDP");
            return handle;
        }

        private static void Check(int result, string call)
        {
            if (result != BSSDK.BS_SUCCESS)
                throw new Exception(call + " " + result);
        }
    }
}
