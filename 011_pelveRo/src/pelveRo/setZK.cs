using System;
using System.Drawing;
using System.Windows.Forms;
using AccessLogic;
using DevExpress.XtraEditors;

namespace pelveRo
{
    /// <summary>
    /// Terminais da ZK Software: liga-se a um terminal em rede (IP, porta, senha de comunicação) através do
    /// ZKiFaceConnector, mostra a sua informação e altera funções do terminal: data e hora, reinício, limpeza
    /// dos registos e dos administradores.
    /// </summary>
    public class setZK : XtraUserControl
    {
        AccessTrack _acTrack;
        FormMainDevices _formMain;
        ZKiFaceConnector.ZKiFaceConnector _device;

        TextEdit textEditIP, textEditPort, textEditCommKey;
        SpinEdit spinEditTimeZone;
        SimpleButton simpleButtonConnect, simpleButtonSetTime, simpleButtonRestart, simpleButtonClearLog, simpleButtonClearAdmins;
        LabelControl labelInfo, labelStatus;

        /// <summary>
        /// Inicializa o controlo.
        /// </summary>
        /// <param name="acTrck">Referência ao acTrack que chamou o form principal (null se não houver).</param>
        public setZK(AccessTrack acTrck)
        {
            _acTrack = acTrck;
            InitializeComponent();
            spinEditTimeZone.Value = TimeZoneInfo.Local.BaseUtcOffset.Hours;
            enableFunctions(false);
        }

        /// <summary>
        /// Guarda a referência ao form principal.
        /// </summary>
        public void SetFormMainReference(FormMainDevices formMain)
        {
            _formMain = formMain;
        }

        private void enableFunctions(bool enable)
        {
            simpleButtonSetTime.Enabled = simpleButtonRestart.Enabled = simpleButtonClearLog.Enabled = simpleButtonClearAdmins.Enabled = enable;
        }

        private void simpleButtonConnect_Click(object sender, EventArgs e)
        {
            if (_device != null)
            {
                _device.Disconnect();
                _device = null;
            }
            int port, commKey;
            if (!int.TryParse(textEditPort.Text, out port) || !int.TryParse(textEditCommKey.Text, out commKey))
            {
                labelStatus.Text = "Porta e senha têm de ser números.";
                enableFunctions(false);
                return;
            }
            var device = new ZKiFaceConnector.ZKiFaceConnector("", "", "", commKey, textEditIP.Text, port, true, 1, true, false, false, "", false, false, false, false, 0);
            if (!device.ConnectEthernet())
            {
                labelInfo.Text = "";
                labelStatus.Text = "Não foi possível ligar ao terminal " + textEditIP.Text + ":" + port + ".";
                enableFunctions(false);
                return;
            }
            _device = device;
            showInfo();
            labelStatus.Text = "Ligado.";
            enableFunctions(true);
        }

        private void showInfo()
        {
            labelInfo.Text = "Firmware: " + _device.FirmwareVersion() + "    Produto: " + _device.ProductCode() +
                             "    Utilizadores: " + _device.GetDeviceStatus(2) + "    Administradores: " + _device.GetDeviceStatus(1) +
                             "    Registos: " + _device.GetDeviceStatus(6);
        }

        private void runFunction(Func<bool> function, string done)
        {
            labelStatus.Text = function() ? done : "O terminal não executou a operação.";
            showInfo();
        }

        private void simpleButtonSetTime_Click(object sender, EventArgs e)
        {
            runFunction(() => _device.SetDeviceTime((int)spinEditTimeZone.Value), "Data e hora acertadas.");
        }

        private void simpleButtonRestart_Click(object sender, EventArgs e)
        {
            // A restarted terminal drops the connection: shown as after a failed connection.
            labelStatus.Text = _device.Restart() ? "Terminal reiniciado." : "O terminal não executou a operação.";
            _device.Disconnect();
            _device = null;
            labelInfo.Text = "";
            enableFunctions(false);
        }

        private void simpleButtonClearLog_Click(object sender, EventArgs e)
        {
            runFunction(() => _device.ClearLog(false, DateTime.MinValue, DateTime.MaxValue), "Registos apagados.");
        }

        private void simpleButtonClearAdmins_Click(object sender, EventArgs e)
        {
            runFunction(_device.ClearAdministrators, "Administradores apagados.");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _device != null)
                _device.Disconnect();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            textEditIP = new TextEdit { Name = "textEditIP", Location = new Point(60, 10), Size = new Size(130, 20) };
            textEditPort = new TextEdit { Name = "textEditPort", Text = "4370", Location = new Point(240, 10), Size = new Size(60, 20) };
            textEditCommKey = new TextEdit { Name = "textEditCommKey", Text = "0", Location = new Point(360, 10), Size = new Size(80, 20) };
            textEditCommKey.Properties.PasswordChar = '*';
            simpleButtonConnect = new SimpleButton { Name = "simpleButtonConnect", Text = "Ligar", Location = new Point(460, 8), Size = new Size(100, 24) };
            labelInfo = new LabelControl { Name = "labelInfo", Location = new Point(10, 45), Size = new Size(760, 20) };
            spinEditTimeZone = new SpinEdit { Name = "spinEditTimeZone", Minimum = -12, Maximum = 12, Location = new Point(130, 80), Size = new Size(50, 20) };
            simpleButtonSetTime = new SimpleButton { Name = "simpleButtonSetTime", Text = "Acertar data e hora", Location = new Point(190, 78), Size = new Size(140, 24) };
            simpleButtonRestart = new SimpleButton { Name = "simpleButtonRestart", Text = "Reiniciar", Location = new Point(10, 115), Size = new Size(140, 24) };
            simpleButtonClearLog = new SimpleButton { Name = "simpleButtonClearLog", Text = "Apagar registos", Location = new Point(160, 115), Size = new Size(140, 24) };
            simpleButtonClearAdmins = new SimpleButton { Name = "simpleButtonClearAdmins", Text = "Apagar administradores", Location = new Point(310, 115), Size = new Size(160, 24) };
            labelStatus = new LabelControl { Name = "labelStatus", Location = new Point(10, 155), Size = new Size(760, 20) };
            simpleButtonConnect.Click += simpleButtonConnect_Click;
            simpleButtonSetTime.Click += simpleButtonSetTime_Click;
            simpleButtonRestart.Click += simpleButtonRestart_Click;
            simpleButtonClearLog.Click += simpleButtonClearLog_Click;
            simpleButtonClearAdmins.Click += simpleButtonClearAdmins_Click;

            Controls.Add(new LabelControl { Text = "IP:", Location = new Point(10, 12), AutoSize = true });
            Controls.Add(textEditIP);
            Controls.Add(new LabelControl { Text = "Porta:", Location = new Point(200, 12), AutoSize = true });
            Controls.Add(textEditPort);
            Controls.Add(new LabelControl { Text = "Senha:", Location = new Point(310, 12), AutoSize = true });
            Controls.Add(textEditCommKey);
            Controls.Add(simpleButtonConnect);
            Controls.Add(labelInfo);
            Controls.Add(new LabelControl { Text = "Fuso horário (GMT):", Location = new Point(10, 82), AutoSize = true });
            Controls.Add(spinEditTimeZone);
            Controls.Add(simpleButtonSetTime);
            Controls.Add(simpleButtonRestart);
            Controls.Add(simpleButtonClearLog);
            Controls.Add(simpleButtonClearAdmins);
            Controls.Add(labelStatus);
            Size = new Size(800, 390);
        }
    }
}
