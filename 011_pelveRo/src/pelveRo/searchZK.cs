using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using AccessLogic;
using PullSDK;

namespace pelveRo
{
    /// <summary>
    /// Terminais Inbio / MA500: pesquisa os controladores de acesso ZK na rede (PullSDK), lista o IP, o MAC,
    /// o número de série e o modelo de cada um, e altera o endereço IP do controlador selecionado.
    /// </summary>
    public class searchZK : searchBase
    {
        /// <summary>
        /// Inicializa o controlo.
        /// </summary>
        /// <param name="acTrck">Referência ao acTrack que chamou o form principal (null se não houver).</param>
        public searchZK(AccessTrack acTrck) : base(acTrck, "Alterar IP")
        {
        }

        protected override DataTable SearchDevices(string address)
        {
            byte[] buffer = new byte[64 * 1024];
            int ret = plcommpro.SearchDevice("UDP", address, buffer);
            if (ret < 0)
                throw new Exception("PullSDK SearchDevice " + ret);

            var devices = new DataTable();
            devices.Columns.Add("IP", typeof(string));
            devices.Columns.Add("MAC", typeof(string)).ReadOnly = true;
            devices.Columns.Add("Número de série", typeof(string)).ReadOnly = true;
            devices.Columns.Add("Modelo", typeof(string)).ReadOnly = true;
            string text = Encoding.ASCII.GetString(buffer, 0, Array.IndexOf(buffer, (byte)0));
            foreach (string line in text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                Dictionary<string, string> values = line.Split(',').Select(p => p.Split('=')).Where(p => p.Length == 2)
                    .GroupBy(p => p[0]).ToDictionary(g => g.Key, g => g.First()[1]);
                devices.Rows.Add(new[] { "IP", "MAC", "SN", "Device" }.Select(k => values.ContainsKey(k) ? values[k] : "").ToArray());
            }
            return devices;
        }

        protected override void SaveDevice(string address, DataRow device)
        {
            int ret = plcommpro.ModifyIPAddress("UDP", address, "MAC=" + device["MAC"] + ",IPAddress=" + device["IP"]);
            if (ret < 0)
                throw new Exception("PullSDK ModifyIPAddress " + ret);
        }
    }
}
