/*
 * Lists the BioStar 2 readers found at the search address and writes back the IP settings edited
 * in the grid. Each search or save allocates a fresh context through Open, which initializes it
 * and runs a device search on the address. The context is released in a finally block. Check turns
 * each non-success result into an exception, which the base class shows in its status label.
 */
using System;
using System.Data;
using AccessLogic;
using BioStar2SDK;

namespace pelveRo
{
    /// <summary>
    /// Terminais Suprema 2 (BioStar 2): pesquisa os leitores de biometria na rede e grava a configuração IP
    /// (DHCP, IP, máscara, gateway, porta) do leitor selecionado.
    /// </summary>
    public class searchSuprema2 : searchBase
    {
        /// <summary>
        /// Inicializa o controlo.
        /// </summary>
        /// <param name="acTrck">Referência ao acTrack que chamou o form principal (null se não houver).</param>
        public searchSuprema2(AccessTrack acTrck) : base(acTrck, "Gravar configuração")
        {
        }

        protected override DataTable SearchDevices(string address)
        {
            var devices = new DataTable();
            // Only ID is read-only here, and unlike the BioStar 1 table there is no type column.
            devices.Columns.Add("ID", typeof(uint)).ReadOnly = true;
            devices.Columns.Add("DHCP", typeof(bool));
            devices.Columns.Add("IP", typeof(string));
            devices.Columns.Add("Máscara", typeof(string));
            devices.Columns.Add("Gateway", typeof(string));
            devices.Columns.Add("Porta", typeof(int));

            BS2Context context = Open(address);
            try
            {
                uint[] deviceList;
                uint numDevice;
                Check(API.BS2_GetDevices(context, out deviceList, out numDevice), "BS2_GetDevices");
                for (int i = 0; i < numDevice; i++)
                {
                    BS2IpConfig config;
                    Check(API.BS2_GetIPConfigViaUDP(context, deviceList[i], out config), "BS2_GetIPConfigViaUDP");
                    // port is cast to int to match the Porta column's type, and the values are
                    // added in column order.
                    devices.Rows.Add(deviceList[i], config.useDHCP, config.ipAddress, config.subnetMask, config.gateway, (int)config.port);
                }
            }
            finally
            {
                API.BS2_ReleaseContext(context);
            }
            return devices;
        }

        protected override void SaveDevice(string address, DataRow device)
        {
            BS2Context context = Open(address);
            try
            {
                BS2IpConfig config;
                // The current config is read first and only five fields are overwritten, so every
                // other BS2IpConfig field is written back exactly as the device reported it.
                Check(API.BS2_GetIPConfigViaUDP(context, (uint)device["ID"], out config), "BS2_GetIPConfigViaUDP");
                config.useDHCP = (bool)device["DHCP"];
                config.ipAddress = device["IP"].ToString();
                config.subnetMask = device["Máscara"].ToString();
                config.gateway = device["Gateway"].ToString();
                // Convert.ToUInt16 throws OverflowException outside 0 to 65535, so a Porta of
                // 70000 fails here before anything is written.
                config.port = Convert.ToUInt16(device["Porta"]);
                Check(API.BS2_SetIPConfigViaUDP(context, (uint)device["ID"], ref config), "BS2_SetIPConfigViaUDP");
            }
            finally
            {
                API.BS2_ReleaseContext(context);
            }
        }

        private static BS2Context Open(string address)
        {
            BS2Context context = API.BS2_AllocateContext();
            Check(API.BS2_Initialize(context), "BS2_Initialize");
            // Because Open runs the search itself, SaveDevice also searches the address before it
            // reads and writes the config.
            Check(API.BS2_SearchDevicesEx(context, address), "BS2_SearchDevicesEx");
            return context;
        }

        private static void Check(int result, string call)
        {
            if (result != API.BS_SDK_SUCCESS)
                throw new Exception(call + " " + result);
        }
    }
}
