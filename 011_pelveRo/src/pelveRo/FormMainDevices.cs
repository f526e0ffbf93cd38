using AccessLogic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;

namespace pelveRo
{
    public partial class FormMainDevices : RibbonForm
    {
        /// <summary>
        /// Inicializa e prepara o form com o terminal especificado.
        /// </summary>
        /// <param name="acTrck">Referência ao acTrack que irá chamar este form.</param>
        public FormMainDevices(AccessTrack acTrck)
        {
            InitializeComponent();
            _acTrack = acTrck;
            setLanguage();
        }

        AccessTrack _acTrack;

        /// <summary>
        /// Inicializa os itens com os textos do instalador caso exista algum.
        /// </summary>
        private void setLanguage()
        {
            if (_acTrack != null)
            {
                this.Text = AccessLogic.Resources.Localization.Resx.SearchAndEditTerminals;
                barButtonItemZKSearch.Caption = AccessLogic.Resources.Localization.Resx.Devices + " Inbio / MA500";
                barButtonItemZKChange.Caption = AccessLogic.Resources.Localization.Resx.Devices + " ZK Software";
                barButtonItemSearchSuprema.Caption = AccessLogic.Resources.Localization.Resx.Devices + " Suprema";
                ribbonPage1.Text = AccessLogic.Resources.Localization.Resx.Devices;
            }
        }

        /// <summary>
        /// Desseleciona todos os botões do ribbon.
        /// </summary>
        private void unselectAllRibbonButtons()
        {
            barButtonItemZKSearch.Down = false;
            barButtonItemZKChange.Down = false;
            barButtonItemSearchSuprema.Down = false;
            barButtonItemSearchSuprema2.Down = false;
        }

        /// <summary>
        /// Seleciona o botão respectivo.
        /// </summary>
        /// <param name="type">
        /// Tipo de botão.
        /// 1 - ZKSearch.
        /// 2 - ZKChange.
        /// 3 - Suprema.
        /// 4 - Suprema 2.
        /// </param>
        private void selectRespectiveButton(int type)
        {
            switch (type)
            {
                case 1:
                    barButtonItemZKSearch.Down = true;
                    break;
                case 2:
                    barButtonItemZKChange.Down = true;
                    break;
                case 3:
                    barButtonItemSearchSuprema.Down = true;
                    break;
                case 4:
                    barButtonItemSearchSuprema2.Down = true;
                    break;
            }
        }

        /// <summary>
        /// Mostra o form encapsulado no painel principal.
        /// </summary>
        /// <param name="ctrl">Controle a ser mostrado.</param>
        public void showControl(Control ctrl)
        {
            ctrl.Dock = DockStyle.Fill;
            panelControlMain.Controls.Clear();
            panelControlMain.Controls.Add(ctrl);
        }

        /// <summary>
        /// Evento disparado ao clicar no botão da ZK para pesquisa de terminais.
        /// </summary>
        /// <param name="sender">quem disparou o evento</param>
        /// <param name="e">evento disparado</param>
        private void barButtonItemZK_ItemClick(object sender, ItemClickEventArgs e)
        {
            unselectAllRibbonButtons();
            selectRespectiveButton(1);

            searchZK searchZK = new searchZK(_acTrack);
            searchZK.SetFormMainReference(this); // Passa a referência para o form pai.
            showControl(searchZK);
        }

        /// <summary>
        /// Evento disparado ao clicar no botão da ZKAcesso em Rede para alterar funções dos terminais.
        /// </summary>
        /// <param name="sender">quem disparou o evento</param>
        /// <param name="e">evento disparado</param>
        private void barButtonItemZKChange_ItemClick(object sender, ItemClickEventArgs e)
        {
            unselectAllRibbonButtons();
            selectRespectiveButton(2);

            setZK setZK = new setZK(_acTrack);
            setZK.SetFormMainReference(this); // Passa a referência para o form pai.
            showControl(setZK);
        }

        /// <summary>
        /// Evento disparado ao clicar no botão da Suprema para setar configurações nos leitores de biometria.
        /// </summary>
        /// <param name="sender">quem disparou o evento</param>
        /// <param name="e">evento disparado</param>
        private void barButtonItemSearchSuprema_ItemClick(object sender, ItemClickEventArgs e)
        {
            unselectAllRibbonButtons();
            selectRespectiveButton(3);

            searchSuprema searchSuprema = new searchSuprema(_acTrack);
            searchSuprema.SetFormMainReference(this); // Passa a referência para o form pai.
            showControl(searchSuprema);
        }

        private void barButtonItemSearchSuprema2_ItemClick(object sender, ItemClickEventArgs e)
        {
            unselectAllRibbonButtons();
            selectRespectiveButton(4);

            searchSuprema2 searchSuprema = new searchSuprema2(_acTrack);
            searchSuprema.SetFormMainReference(this); // Passa a referência para o form pai.
            showControl(searchSuprema);
        }

    }
}
