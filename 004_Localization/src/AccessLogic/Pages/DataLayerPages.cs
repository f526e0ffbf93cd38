using System;
using System.IO;

namespace DataLayer
{
    /// <summary>The settings of the portal's pages: the pictures folder and the device communication flags.</summary>
    public partial class DataLayerAccess
    {
        private string pictures;

        /// <summary>The folder of the employees' and company pictures (the portal serves it as ../images/), ending with a separator; made when missing.</summary>
        public string Pictures
        {
            get { return pictures ?? (pictures = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images")).FullName + Path.DirectorySeparatorChar); }
            set { pictures = value; }
        }

        /// <summary>The cloud account whose pictures are in Pictures/ClientId ("" for the local application).</summary>
        public string ClientId { get; set; } = "";

        /// <summary>Bravero devices talk UDP; the device services push clockings and plate readings in real time.</summary>
        public bool BraveroUdpCommunication { get; set; }
        public bool RealTimeMovs { get; set; }
        public bool RealTimePlatesRecognition { get; set; }
    }
}
