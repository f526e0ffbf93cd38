using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccessLogic;
using DevExpress.XtraEditors;

namespace pelveRo
{
    /// <summary>
    /// Base dos controlos que pesquisam terminais na rede: endereço de pesquisa (definição DeviceSearchAddress),
    /// lista dos terminais encontrados, cujas colunas editáveis são a nova configuração, e botão que a grava
    /// no terminal selecionado.
    /// </summary>
    public abstract class searchBase : XtraUserControl
    {
        protected AccessTrack _acTrack;
        protected FormMainDevices _formMain;

        protected TextEdit textEditAddress;
        protected SimpleButton simpleButtonSearch;
        protected SimpleButton simpleButtonSave;
        protected DataGridView gridDevices;
        protected LabelControl labelStatus;

        /// <summary>
        /// Inicializa o controlo.
        /// </summary>
        /// <param name="acTrck">Referência ao acTrack que chamou o form principal (null se não houver).</param>
        /// <param name="saveCaption">Texto do botão que grava a configuração.</param>
        protected searchBase(AccessTrack acTrck, string saveCaption)
        {
            _acTrack = acTrck;
            InitializeComponent(saveCaption);
            textEditAddress.Text = ConfigurationManager.AppSettings["DeviceSearchAddress"];
        }

        /// <summary>
        /// Guarda a referência ao form principal.
        /// </summary>
        public void SetFormMainReference(FormMainDevices formMain)
        {
            _formMain = formMain;
        }

        /// <summary>
        /// Pesquisa os terminais no endereço indicado; uma linha por terminal. Lança uma exceção em caso de erro.
        /// </summary>
        protected abstract DataTable SearchDevices(string address);

        /// <summary>
        /// Grava no terminal a configuração da linha. Lança uma exceção em caso de erro.
        /// </summary>
        protected abstract void SaveDevice(string address, DataRow device);

        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable devices = SearchDevices(textEditAddress.Text);
                gridDevices.DataSource = devices;
                labelStatus.Text = devices.Rows.Count == 0 ? "Nenhum terminal encontrado." : "Terminais encontrados: " + devices.Rows.Count;
            }
            catch (Exception ex)
            {
                gridDevices.DataSource = null;
                labelStatus.Text = "Erro na pesquisa: " + ex.Message;
            }
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            if (gridDevices.CurrentRow == null || !(gridDevices.CurrentRow.DataBoundItem is DataRowView device))
            {
                labelStatus.Text = "Selecione um terminal.";
                return;
            }
            try
            {
                gridDevices.EndEdit();
                device.EndEdit();
                SaveDevice(textEditAddress.Text, device.Row);
                labelStatus.Text = "Configuração gravada.";
            }
            catch (Exception ex)
            {
                labelStatus.Text = "Erro ao gravar: " + ex.Message;
            }
        }

        private void InitializeComponent(string saveCaption)
        {
            textEditAddress = new TextEdit { Name = "textEditAddress", Location = new Point(150, 10), Size = new Size(200, 20) };
            simpleButtonSearch = new SimpleButton { Name = "simpleButtonSearch", Text = "Pesquisar", Location = new Point(360, 8), Size = new Size(100, 24) };
            simpleButtonSave = new SimpleButton { Name = "simpleButtonSave", Text = saveCaption, Location = new Point(10, 8), Size = new Size(160, 24) };
            labelStatus = new LabelControl { Name = "labelStatus", Location = new Point(180, 12), AutoSize = true };
            gridDevices = new DataGridView { Name = "gridDevices", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            simpleButtonSearch.Click += simpleButtonSearch_Click;
            simpleButtonSave.Click += simpleButtonSave_Click;

            var panelTop = new Panel { Dock = DockStyle.Top, Height = 40 };
            panelTop.Controls.Add(new LabelControl { Text = "Endereço de pesquisa:", Location = new Point(10, 12), AutoSize = true });
            panelTop.Controls.Add(textEditAddress);
            panelTop.Controls.Add(simpleButtonSearch);
            var panelBottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            panelBottom.Controls.Add(simpleButtonSave);
            panelBottom.Controls.Add(labelStatus);

            Controls.Add(gridDevices);
            Controls.Add(panelTop);
            Controls.Add(panelBottom);
            Size = new Size(800, 390);
        }
    }
}
