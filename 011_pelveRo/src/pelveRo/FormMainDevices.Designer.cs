namespace pelveRo
{
    partial class FormMainDevices
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMainDevices));
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItemZKSearch = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemZKChange = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSearchSuprema = new DevExpress.XtraBars.BarButtonItem();
            this.imageCollectionDevices = new DevExpress.Utils.ImageCollection(this.components);
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.panelControlMain = new DevExpress.XtraEditors.PanelControl();
            this.barButtonItemSearchSuprema2 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItemZKSearch,
            this.barButtonItemZKChange,
            this.barButtonItemSearchSuprema,
            this.ribbonControl1.SearchEditItem,
            this.barButtonItemSearchSuprema2});
            this.ribbonControl1.LargeImages = this.imageCollectionDevices;
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 5;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbonControl1.Size = new System.Drawing.Size(804, 158);
            // 
            // barButtonItemZKSearch
            // 
            this.barButtonItemZKSearch.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemZKSearch.Caption = "Terminais Inbio e MA500";
            this.barButtonItemZKSearch.Id = 1;
            this.barButtonItemZKSearch.ImageOptions.LargeImageIndex = 2;
            this.barButtonItemZKSearch.Name = "barButtonItemZKSearch";
            this.barButtonItemZKSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemZK_ItemClick);
            // 
            // barButtonItemZKChange
            // 
            this.barButtonItemZKChange.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemZKChange.Caption = "Terminais da ZK Software";
            this.barButtonItemZKChange.Id = 2;
            this.barButtonItemZKChange.ImageOptions.LargeImageIndex = 1;
            this.barButtonItemZKChange.Name = "barButtonItemZKChange";
            this.barButtonItemZKChange.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemZKChange_ItemClick);
            // 
            // barButtonItemSearchSuprema
            // 
            this.barButtonItemSearchSuprema.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemSearchSuprema.Caption = "Terminais Suprema";
            this.barButtonItemSearchSuprema.Id = 3;
            this.barButtonItemSearchSuprema.ImageOptions.LargeImageIndex = 0;
            this.barButtonItemSearchSuprema.Name = "barButtonItemSearchSuprema";
            this.barButtonItemSearchSuprema.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSearchSuprema_ItemClick);
            // 
            // imageCollectionDevices
            // 
            this.imageCollectionDevices.ImageSize = new System.Drawing.Size(48, 48);
            this.imageCollectionDevices.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionDevices.ImageStream")));
            this.imageCollectionDevices.Images.SetKeyName(0, "Suprema.png");
            this.imageCollectionDevices.Images.SetKeyName(1, "ZKsoftware.png");
            this.imageCollectionDevices.Images.SetKeyName(2, "ZKsoftwareInBio.png");
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Terminais";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemZKSearch);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemZKChange);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ZK Software";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemSearchSuprema);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemSearchSuprema2);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Suprema";
            // 
            // panelControlMain
            // 
            this.panelControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlMain.Location = new System.Drawing.Point(0, 158);
            this.panelControlMain.Name = "panelControlMain";
            this.panelControlMain.Size = new System.Drawing.Size(804, 392);
            this.panelControlMain.TabIndex = 1;
            // 
            // barButtonItemSearchSuprema2
            // 
            this.barButtonItemSearchSuprema2.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemSearchSuprema2.Caption = "Suprema 2";
            this.barButtonItemSearchSuprema2.Id = 4;
            this.barButtonItemSearchSuprema2.ImageOptions.LargeImageIndex = 0;
            this.barButtonItemSearchSuprema2.Name = "barButtonItemSearchSuprema2";
            this.barButtonItemSearchSuprema2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSearchSuprema2_ItemClick);
            // 
            // FormMainDevices
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 550);
            this.Controls.Add(this.panelControlMain);
            this.Controls.Add(this.ribbonControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormMainDevices.IconOptions.Icon")));
            this.Name = "FormMainDevices";
            this.Ribbon = this.ribbonControl1;
            this.Text = "Pesquisa e Edição de Terminais";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemZKSearch;
        private DevExpress.XtraEditors.PanelControl panelControlMain;
        private DevExpress.XtraBars.BarButtonItem barButtonItemZKChange;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSearchSuprema;
        private DevExpress.Utils.ImageCollection imageCollectionDevices;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSearchSuprema2;
    }
}
