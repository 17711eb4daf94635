/*
 * Shows a two-tab dialog for entering numbers, one grid under 基本情報 and one under 付表６. It fills the
 * grids from fields of D, from rows of the H060001 table and from matching rows of the NUMBER1
 * table in D.CipherD. It then writes each filled grid row back into that one NUMBER1 table, tagged
 * with its tab name. On load, KihonInit and Fuhyo6Init build the grid rows. The save button checks
 * that at least one number is entered before calling Save. Save detaches keys that are in
 * newMynumberIDList but have no number, runs the base save, and then puts those keys back. The
 * activeGrid field is shared between the tab-change handler and the PreviewKeyDown handlers, and
 * it decides where Tab and Shift+Tab move focus.
 */
using System;

using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.ComponentModel;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// MyNumberInputDialogShohi の概要の説明です。
    /// </summary>
    public class MyNumberInputDialogShohi : Lambda.MyNumberInput.FormMyNumberBase
    {
        /// <summary>
        /// Set only by the second constructor; the parameterless constructor leaves it null, and
        /// the message on an empty save goes through base.MessageMan instead.
        /// </summary>
        private Hand.Fendevio.FendevioCommon2.MessageManager messageManagerKobetu;
        /// <summary>
        /// 新規のマイナンバーKEY
        /// </summary>
        List<string> newMynumberIDList = new List<string>();

        #region デザイナ作成コード

        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private System.Windows.Forms.Label labelShimeiField1;
        private System.Windows.Forms.Label labelJigyoshaNoField1;
        private System.Windows.Forms.Label labelShimei1;
        private System.Windows.Forms.Label labelJigyoshaNo1;
        /// <summary>
        /// Grid for the 基本情報 tab, bound to ultraDataSource1; it holds at most one row.
        /// </summary>
        private Hand.Fendevio.Lambda.MyNumberInput.MynumberGrid mynumberGrid1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private System.Windows.Forms.Label labelShimeiField2;
        private System.Windows.Forms.Label labelJigyoshaNoField2;
        private System.Windows.Forms.Label labelShimei2;
        private System.Windows.Forms.Label labelJigyoshaNo2;
        /// <summary>
        /// Grid for the 付表６ tab, bound to ultraDataSource2; it holds one row per distinct heir
        /// name.
        /// </summary>
        private Hand.Fendevio.Lambda.MyNumberInput.MynumberGrid mynumberGrid2;
        /// <summary>
        /// The designer declares only the shimei column here, while the code below also reads Key,
        /// Number, DeleteDay, Bikou and ViewIndex through each grid's Uds.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;

        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;

        /// <summary> 必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer constructor, which runs the base's parameterless constructor; it leaves
        /// messageManagerKobetu null and newMynumberIDList as the empty list from its initialiser.
        /// </summary>
        public MyNumberInputDialogShohi()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// Runtime constructor that passes the data manager to the base before the designer
        /// controls are built.
        /// </summary>
        public MyNumberInputDialogShohi(Hand.Fendevio.Lambda.DataManager dataManager_, Hand.Fendevio.FendevioCommon2.MessageManager M_, List<string> newMynumberIDList_)
            :base(dataManager_)
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            messageManagerKobetu = M_;
            // The caller's list object itself is kept, not a copy, so Save sees the same list of
            // newly issued keys that the caller holds.
            newMynumberIDList = newMynumberIDList_;
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed components are disposed when called from Dispose(); the base always
            // runs afterwards.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("バンド 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("shimei");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("shimei");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("バンド 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("shimei");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("shimei");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.labelShimeiField1 = new System.Windows.Forms.Label();
            this.labelJigyoshaNoField1 = new System.Windows.Forms.Label();
            this.labelShimei1 = new System.Windows.Forms.Label();
            this.labelJigyoshaNo1 = new System.Windows.Forms.Label();
            this.mynumberGrid1 = new Hand.Fendevio.Lambda.MyNumberInput.MynumberGrid(this.components);
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.labelShimeiField2 = new System.Windows.Forms.Label();
            this.labelJigyoshaNoField2 = new System.Windows.Forms.Label();
            this.labelShimei2 = new System.Windows.Forms.Label();
            this.labelJigyoshaNo2 = new System.Windows.Forms.Label();
            this.mynumberGrid2 = new Hand.Fendevio.Lambda.MyNumberInput.MynumberGrid(this.components);
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mynumberGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mynumberGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonHelp
            // 
            this.buttonHelp.TabIndex = 15;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            this.buttonHelp.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonHelp_PreviewKeyDown);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(612, 11);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonClose_PreviewKeyDown);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(501, 11);
            this.buttonSave.TabIndex = 0;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.buttonSave.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonSave_PreviewKeyDown);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 465);
            this.ultraGroupBox1.Size = new System.Drawing.Size(729, 50);
            // 
            // dateTimePicker1 
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(646, 485);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl1.Controls.Add(this.mynumberGrid1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 29);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(725, 433);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.labelShimeiField1);
            this.ultraPanel1.ClientArea.Controls.Add(this.labelJigyoshaNoField1);
            this.ultraPanel1.ClientArea.Controls.Add(this.labelShimei1);
            this.ultraPanel1.ClientArea.Controls.Add(this.labelJigyoshaNo1);
            this.ultraPanel1.Location = new System.Drawing.Point(14, 13);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(698, 88);
            this.ultraPanel1.TabIndex = 5;
            this.ultraPanel1.UseAppStyling = false;
            // 
            // labelShimeiField1
            // 
            this.labelShimeiField1.AutoSize = true;
            this.labelShimeiField1.Location = new System.Drawing.Point(112, 50);
            this.labelShimeiField1.Name = "labelShimeiField1";
            this.labelShimeiField1.Size = new System.Drawing.Size(0, 20);
            this.labelShimeiField1.TabIndex = 3;
            // 
            // labelJigyoshaNoField1
            // 
            this.labelJigyoshaNoField1.AutoSize = true;
            this.labelJigyoshaNoField1.Location = new System.Drawing.Point(112, 18);
            this.labelJigyoshaNoField1.Name = "labelJigyoshaNoField1";
            this.labelJigyoshaNoField1.Size = new System.Drawing.Size(0, 20);
            this.labelJigyoshaNoField1.TabIndex = 2;
            // 
            // labelShimei1
            // 
            this.labelShimei1.AutoSize = true;
            this.labelShimei1.Location = new System.Drawing.Point(23, 50);
            this.labelShimei1.Name = "labelShimei1";
            this.labelShimei1.Size = new System.Drawing.Size(35, 20);
            this.labelShimei1.TabIndex = 1;
            this.labelShimei1.Text = "氏名";
            // 
            // labelJigyoshaNo1
            // 
            this.labelJigyoshaNo1.AutoSize = true;
            this.labelJigyoshaNo1.Location = new System.Drawing.Point(23, 18);
            this.labelJigyoshaNo1.Name = "labelJigyoshaNo1";
            this.labelJigyoshaNo1.Size = new System.Drawing.Size(71, 20);
            this.labelJigyoshaNo1.TabIndex = 0;
            this.labelJigyoshaNo1.Text = "事業者No.";
            // 
            // mynumberGrid1
            // 
            this.mynumberGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mynumberGrid1.D = null;
            this.mynumberGrid1.DataSource = this.ultraDataSource1;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1});
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance1.BackColor = System.Drawing.Color.LightGray;
            ultraGridColumn1.CellAppearance = appearance1;
            appearance2.TextHAlignAsString = "Center";
            ultraGridColumn1.Header.Appearance = appearance2;
            ultraGridColumn1.Header.Caption = "氏名";
            ultraGridColumn1.Header.VisiblePosition = 0;
            this.mynumberGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mynumberGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            // Tabキーの動作
            this.mynumberGrid1.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.mynumberGrid1.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.mynumberGrid1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.mynumberGrid1.IsCSV = true;
            this.mynumberGrid1.IsDoubleCheck = true;
            this.mynumberGrid1.Location = new System.Drawing.Point(14, 116);
            this.mynumberGrid1.Name = "mynumberGrid1";
            this.mynumberGrid1.ShimeiColumn = "";
            this.mynumberGrid1.Size = new System.Drawing.Size(698, 307);
            this.mynumberGrid1.TabIndex = 1;
            this.mynumberGrid1.AfterRowActivate += new System.EventHandler(this.mynumberGrid1_AfterRowActivate);
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1});
            this.ultraDataSource1.Band.Key = "バンド 0";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraPanel2);
            this.ultraTabPageControl2.Controls.Add(this.mynumberGrid2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(725, 433);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPanel2.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.labelShimeiField2);
            this.ultraPanel2.ClientArea.Controls.Add(this.labelJigyoshaNoField2);
            this.ultraPanel2.ClientArea.Controls.Add(this.labelShimei2);
            this.ultraPanel2.ClientArea.Controls.Add(this.labelJigyoshaNo2);
            this.ultraPanel2.Location = new System.Drawing.Point(14, 13);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(697, 88);
            this.ultraPanel2.TabIndex = 7;
            this.ultraPanel2.UseAppStyling = false;
            // 
            // labelShimeiField2
            // 
            this.labelShimeiField2.AutoSize = true;
            this.labelShimeiField2.Location = new System.Drawing.Point(112, 50);
            this.labelShimeiField2.Name = "labelShimeiField2";
            this.labelShimeiField2.Size = new System.Drawing.Size(0, 20);
            this.labelShimeiField2.TabIndex = 3;
            // 
            // labelJigyoshaNoField2
            // 
            this.labelJigyoshaNoField2.AutoSize = true;
            this.labelJigyoshaNoField2.Location = new System.Drawing.Point(112, 18);
            this.labelJigyoshaNoField2.Name = "labelJigyoshaNoField2";
            this.labelJigyoshaNoField2.Size = new System.Drawing.Size(0, 20);
            this.labelJigyoshaNoField2.TabIndex = 2;
            // 
            // labelShimei2
            // 
            this.labelShimei2.AutoSize = true;
            this.labelShimei2.Location = new System.Drawing.Point(23, 50);
            this.labelShimei2.Name = "labelShimei2";
            this.labelShimei2.Size = new System.Drawing.Size(35, 20);
            this.labelShimei2.TabIndex = 1;
            this.labelShimei2.Text = "氏名";
            // 
            // labelJigyoshaNo2
            // 
            this.labelJigyoshaNo2.AutoSize = true;
            this.labelJigyoshaNo2.Location = new System.Drawing.Point(23, 18);
            this.labelJigyoshaNo2.Name = "labelJigyoshaNo2";
            this.labelJigyoshaNo2.Size = new System.Drawing.Size(71, 20);
            this.labelJigyoshaNo2.TabIndex = 0;
            this.labelJigyoshaNo2.Text = "事業者No.";
            // 
            // mynumberGrid2
            // 
            this.mynumberGrid2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mynumberGrid2.D = null;
            this.mynumberGrid2.DataSource = this.ultraDataSource2;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn2});
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance3.BackColor = System.Drawing.Color.LightGray;
            ultraGridColumn2.CellAppearance = appearance3;
            appearance4.TextHAlignAsString = "Center";
            ultraGridColumn2.Header.Appearance = appearance4;
            ultraGridColumn2.Header.Caption = "相続人氏名";
            ultraGridColumn2.Header.VisiblePosition = 0;
            this.mynumberGrid2.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.mynumberGrid2.DisplayLayout.MaxColScrollRegions = 1;
            this.mynumberGrid2.DisplayLayout.MaxRowScrollRegions = 1;
            this.mynumberGrid2.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.mynumberGrid2.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.mynumberGrid2.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            // Tabキーの動作
            this.mynumberGrid2.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.mynumberGrid2.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.mynumberGrid2.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.mynumberGrid2.IsCSV = true;
            this.mynumberGrid2.IsDoubleCheck = true;
            this.mynumberGrid2.Location = new System.Drawing.Point(14, 116);
            this.mynumberGrid2.Name = "mynumberGrid2";
            this.mynumberGrid2.ShimeiColumn = "";
            this.mynumberGrid2.Size = new System.Drawing.Size(697, 307);
            this.mynumberGrid2.TabIndex = 1;
            this.mynumberGrid2.AfterRowActivate += new System.EventHandler(this.mynumberGrid2_AfterRowActivate);
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn2});
            this.ultraDataSource2.Band.Key = "バンド 0";
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(729, 465);
            this.ultraTabControl1.TabIndex = 0;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "基本情報";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "付表６";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.ultraTabControl1.UseAppStyling = false;
            this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio2005;
            this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedIndexChanged);
            this.ultraTabControl1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ultraTabControl1_PreviewKeyDown);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(725, 433);
            // 
            // MynumberInputDialogShohi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(729, 515);
            this.Controls.Add(this.ultraTabControl1);
            this.Name = "MyNumberInputDialogShohi";
            this.Load += new System.EventHandler(this.MynumberInputDialogShohi_Load);
            this.Shown += new System.EventHandler(this.MynumberInputDialogShohi_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyNumberInputDialogShohi_KeyDown);
            this.Controls.SetChildIndex(this.dateTimePicker1, 0);
            this.Controls.SetChildIndex(this.ultraGroupBox1, 0);
            this.Controls.SetChildIndex(this.ultraTabControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mynumberGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mynumberGrid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region オーバーライドメソッド

        protected override void BeforeLoadFormSetting()
        {
            // The base setting runs first, and both sizes below are applied after it.
            base.BeforeLoadFormSetting();

            // The minimum size is set before the starting size, so the starting size is never
            // below the minimum.
            Lambda.Utility.FormMinimumSizeChange(this, new Size(730, 469));
            Lambda.Utility.FormSizeChange(this, new Size(745, 554));
        }

        /// <summary>
        /// フォームロード時
        /// </summary>
        private void MynumberInputDialogShohi_Load(object sender, EventArgs e)
        {
            // activeGrid is set before any tab change so the Tab-key handlers have a target from
            // the start.
            activeGrid = mynumberGrid1;
	    // Each grid is initialised with D before KihonInit and Fuhyo6Init add rows to its Uds,
	    // which is why the fill calls come after both Init calls. The second argument is true for
	    // both grids.
	    mynumberGrid1.Init(D, true, this);
	    // The name column is fixed at 190 on the 基本情報 grid only; the 付表６ grid keeps its designer
	    // width.
	    mynumberGrid1.DisplayLayout.Bands[0].Columns["shimei"].Width = 190;

            mynumberGrid2.Init(D, true, this);

            #region 詳細入力初期化

            // Filling the grids writes keys into H060001 rows, so the modified flag is saved and
            // restored to keep merely opening the dialog from counting as a change.
            bool flg = D.Modified;
            KihonInit();
            Fuhyo6Init();
            D.Modified = flg;
            #endregion

        }

        /// <summary>
        /// フォームを表示した時
        /// </summary>
        private void MynumberInputDialogShohi_Shown(object sender, EventArgs e)
        {
            // Focus is placed on the first grid, and then the first tab is selected. If that
            // changes the tab, the SelectedTabChanged handler also sets focus and activeGrid to
            // the same grid.
            mynumberGrid1.SetFocus();
            ultraTabControl1.Tabs[0].Selected = true;

            // Number data already changed before the dialog opened puts the save state into its
            // changed form at once.
            if (D.CipherD.Modified)
            {
                this.ChangeSaveState();
            }
        }

        /// <summary>
        /// [保存]ボタン押下時
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            //必須項目のチェック
            if (CheckMynumberInput())
            {
                // Save is the override further down; it clears keys that were issued but not used
                // before the base save runs.
                this.Save();
            }
            else
            {
                // Nothing is saved when every number cell on both tabs is empty.
                base.MessageMan.MessageShow("M147");
            }
        }


        #endregion

        #region ローカルメソッド

        /// <summary>
        /// 何か一箇所でもマイナンバーが入力されていればtrue
        /// </summary>
        /// <returns></returns>
        protected override bool CheckMynumberInput()
        {
            // Returning true on the first non-empty number means saving is allowed when at least
            // one grid row on either tab is filled in.
            Lambda.MyNumberInput.MynumberGrid[] gridlist = 
                new Lambda.MyNumberInput.MynumberGrid[2] { mynumberGrid1, mynumberGrid2 };
          
            // The 基本情報 grid is checked before the 付表６ grid, and the loops stop at the first filled
            // cell found.
            foreach (Lambda.MyNumberInput.MynumberGrid grid in gridlist)
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grid.Rows)
                {
                    // A cell counts as filled when its text is not the empty string, so any
                    // non-empty text, including spaces, passes the check.
                    if (row.Cells["Number"].Value.ToString() != "")
                        return true;
                }
            }

            // This is reached only when both grids are empty or every Number cell is empty.
            return false;
        }

        /// <summary>
        /// Wired to SelectedTabChanged in InitializeComponent despite the method name.
        /// </summary>
        private void ultraTabControl1_SelectedIndexChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Any exception here is swallowed. If SetFocus throws, activeGrid keeps its previous
            // grid, because the assignment comes after it.
            try
            {
                // The cases must match the tab texts set in InitializeComponent. activeGrid is
                // kept in step here because the Tab-key handlers move focus to it.
                switch (ultraTabControl1.SelectedTab.Text)
                {
                    case "基本情報":
                        mynumberGrid1.SetFocus();
                        activeGrid = mynumberGrid1;
                        break;
                    case "付表６":
                        mynumberGrid2.SetFocus();
                        activeGrid = mynumberGrid2;
                        break;
                    // Any other tab text leaves focus and activeGrid as they were.
                    default:
                        break;
                }
            }
            catch { }
        }


        /// <summary>
        /// グリッドに値をセットする
        /// </summary>
        private void SetGridSub(Infragistics.Win.UltraWinDataSource.UltraDataRow gridRow_, DataRow masterRow_,
            string key_, string simei_)
        {
            // The simei_ argument is not written here; both callers set the shimei cell themselves
            // right after this call.
            try
            {
                // A null master row means no number has been stored for this key yet, so the row
                // keeps the key and has a blank number, delete date and note.
                if (masterRow_ == null)
                {
                    // key_ is written even when it is empty, so the grid row carries whatever key
                    // the caller had.
                    gridRow_["Key"] = key_;
                    gridRow_["Number"] = "";
                    gridRow_["DeleteDay"] = null;
                    gridRow_["Bikou"] = "";
                }
                else
                {
                    // The master row was selected by mynumber_id equal to the caller's key, so Key
                    // receives the same value the caller passed.
                    gridRow_["Key"] = masterRow_["mynumber_id"].ToString();
                    gridRow_["Number"] = masterRow_["mynumber"].ToString();
                    // DateTime.TryParse here uses the current culture, which is unlike SaveSub,
                    // where the culture is pinned.
                    DateTime dt;
                    // A stored delete date that does not parse is shown as no date instead of
                    // raising an error.
                    if (DateTime.TryParse(masterRow_["delete_date"].ToString(), out dt))
                    {
                        gridRow_["DeleteDay"] = dt;
                    }
                    else
                    {
                        gridRow_["DeleteDay"] = null;
                    }
                    gridRow_["Bikou"] = masterRow_["bikou"].ToString();
                }
            }
            catch { }
        }



        /// <summary>
        /// 基本情報タブグリッドのセット
        /// </summary>
        private void KihonInit()
        {
            this.mynumberGrid1.SuspendLayout();

            try
            {
                // Existing rows are cleared first, so calling this method again rebuilds the grid
                // instead of adding duplicates.
                mynumberGrid1.Uds.Rows.Clear();
                // The 基本情報 grid gets a single row, and only when the owner name is filled in; with
                // no name it stays empty.
                if (D["K01000_T_1_1_12"].S != "")
                {
                    Infragistics.Win.UltraWinDataSource.UltraDataRow row = mynumberGrid1.Uds.Rows.Add();
                    DataRow findRow = null;
                    // The filter compares mynumber_id with the key text as a quoted string
                    // literal.
                    string select = "mynumber_id = '" + D["K01000_T_1_1_43"].S + "'";
                    // NUMBER1 is searched only when the table is present and the key is not empty.
                    // Otherwise the grid row starts blank and keeps the key from the return data.
                    if (IsNUMBER1Table && D["K01000_T_1_1_43"].S != "" && D.CipherD.T.Tables["NUMBER1"].Select(select, "").Length > 0)
                    {
                        // The same Select runs a second time, and only the first matching NUMBER1
                        // row is used.
                        findRow = D.CipherD.T.Tables["NUMBER1"].Select(select, "")[0];
                    }
                    // With no matching row, SetGridSub gives the grid row the K01000_T_1_1_43
                    // value as its Key and a blank number.
                    SetGridSub(row, findRow, D["K01000_T_1_1_43"].S, D["K01000_T_1_1_12"].S);
                    row["shimei"] = D["K01000_T_1_1_12"].S;
                }

                //「マイナンバーの入力」ボタンを表示
                mynumberGrid1.SetDigitOverCheck();

                // The name column is set to a grey background with black text, so it reads as not
                // editable; the designer already makes it NoEdit.
                this.mynumberGrid1.DisplayLayout.Bands[0].Columns["shimei"].CellAppearance.BackColor = System.Drawing.Color.LightGray;
                this.mynumberGrid1.DisplayLayout.Bands[0].Columns["shimei"].CellAppearance.ForeColor = System.Drawing.Color.Black;
            }
            catch { }

            // ResumeLayout sits outside the try block, so layout resumes even when filling the
            // grid throws.
            this.mynumberGrid1.ResumeLayout();
        }

        /// <summary>
        /// 基本情報タブグリッドの行移動後処理
        /// </summary>
        private void mynumberGrid1_AfterRowActivate(object sender, EventArgs e)
        {
            // The labels are cleared first, so they stay blank when there is no active row or when
            // reading D throws.
            this.labelJigyoshaNoField1.Text = "";
            this.labelShimeiField1.Text = "";
            try
            {
                if (this.mynumberGrid1.ActiveRow != null)
                {
                    // Both tabs show the business number and the owner's name from the return
                    // data, whichever row is active.
                    this.labelJigyoshaNoField1.Text = D["X_Number"].S;
                    this.labelShimeiField1.Text = D["K01000_T_1_1_12"].S;
                }
            }
            catch { }
        }

        /// <summary>
        /// 付表６タブグリッドのセット
        /// </summary>
        private void Fuhyo6Init()
        {
            // Holds the heir names already given a grid row, for the duplicate check below.
            List<string> nameList = new List<string>();

            this.mynumberGrid2.SuspendLayout();

            try
            {
                mynumberGrid2.Uds.Rows.Clear();

                // An empty filter returns every H060001 row, sorted by VIEWIDX.
                DataRow[] rowlist = D.T.Tables["H060001"].Select("", "VIEWIDX");
                if (rowlist.Length > 0)
                {
                    for (int i = 0; i < rowlist.Length; i++)
                    {
                        // Rows are read in VIEWIDX order and only the first row for each heir name
                        // gets a grid row; blank names are skipped. For names A, B, A, the grid
                        // gets two rows, linked to the first A and to B.
                        if (rowlist[i]["C3"].ToString() != "" && nameList.IndexOf(rowlist[i]["C3"].ToString()) == -1)
                        {
                            // The grid row is added before the NUMBER1 lookup, so every distinct
                            // non-blank name gets a row even when no number is stored for it.
                            Infragistics.Win.UltraWinDataSource.UltraDataRow row = mynumberGrid2.Uds.Rows.Add();
                            DataRow findRow = null;
                            // C37 of the heir row is the key matched against NUMBER1.mynumber_id.
                            string select = "mynumber_id = '" + rowlist[i]["C37"].ToString() + "'";
                            if (IsNUMBER1Table && rowlist[i]["C37"].ToString() != "" &&
                                D.CipherD.T.Tables["NUMBER1"].Select(select, "").Length > 0)
                            {
                                findRow = D.CipherD.T.Tables["NUMBER1"].Select(select, "")[0];
                            }
                            SetGridSub(row, findRow, rowlist[i]["C37"].ToString(), rowlist[i]["C3"].ToString());
                            // With no matching NUMBER1 row, the grid row's key is written to C37
                            // so that the heir row and the grid row share one key, which Save
                            // later relies on.
                            if (findRow == null)
                            {
                                rowlist[i]["C37"] = row["Key"];
                            }
                            row["shimei"] = rowlist[i]["C3"].ToString();
                            // VIEWIDX is copied into ViewIndex so that Save can find this H060001
                            // row again after its C37 has been blanked.
                            row["ViewIndex"] = rowlist[i]["VIEWIDX"].ToString();
                            // The stored value is the name as written to the grid, which is the
                            // same C3 text that the duplicate check compares against.
                            nameList.Add(row["shimei"].ToString());
                        }
                    }
                }

                //「マイナンバーの入力」ボタンを表示
                mynumberGrid2.SetDigitOverCheck();

                this.mynumberGrid2.DisplayLayout.Bands[0].Columns["shimei"].CellAppearance.BackColor = System.Drawing.Color.LightGray;
                this.mynumberGrid2.DisplayLayout.Bands[0].Columns["shimei"].CellAppearance.ForeColor = System.Drawing.Color.Black;
                // The 付表６ tab is disabled when no heir has a name, so its grid can never be
                // entered empty.
                this.ultraTabControl1.Tabs[1].Enabled = (mynumberGrid2.Uds.Rows.Count > 0);
            }
            catch { }

            // As in KihonInit, layout resumes even when an exception was swallowed.
            this.mynumberGrid2.ResumeLayout();
        }
        /// <summary>
        /// 付表６タブグリッドの行移動後処理
        /// </summary>
        private void mynumberGrid2_AfterRowActivate(object sender, EventArgs e)
        {
            // Both labels are cleared first, the same way as for the 基本情報 grid.
            this.labelJigyoshaNoField2.Text = "";
            this.labelShimeiField2.Text = "";
            try
            {
                if (this.mynumberGrid2.ActiveRow != null)
                {
                    this.labelJigyoshaNoField2.Text = D["X_Number"].S;
                    this.labelShimeiField2.Text = D["K01000_T_1_1_12"].S;
                }
            }
            catch { }
        }

        /// <summary>
        /// マイナンバー情報の保存処理
        /// </summary>
        protected override void MynumberTableSave()
        {
            // Both grids go into the same NUMBER1 table, and only rows that hold a number are
            // written.
            SaveSub(mynumberGrid1, "基本情報");
            // The 基本情報 rows are written first, then the 付表６ rows. Since each row is found by its
            // own key, the order matters only when the two grids share a key.
            SaveSub(mynumberGrid2, "付表６");
        }

        /// <summary>
        /// グリッドの値を保存
        /// </summary>
        /// <param name="grid_"></param>
        private void SaveSub(Lambda.MyNumberInput.MynumberGrid grid_, string name_)
        {
            try
            {
                // ja-JP is created with user overrides off and the Gregorian calendar pinned, so
                // the 年/月/日 text built below parses the same way on any machine.
                System.Globalization.CultureInfo sysCulture = new System.Globalization.CultureInfo("ja-JP", false);
                sysCulture.DateTimeFormat.Calendar = new System.Globalization.GregorianCalendar();
                DateTime dt;
                //マイナンバーがない場合は一行もあげない
                for (int i = 0; i < grid_.Uds.Rows.Count; i++)
                {
                    // Rows with an empty number are skipped entirely, so an existing NUMBER1 row
                    // for such a key is left as it was and is not cleared.
                    if (grid_.Uds.Rows[i].GetCellValue("Number").ToString() != "")
                    {
                        // The row is looked up by the grid's Key, quoted as a string literal, and
                        // only the first match is used.
                        DataRow[] rowlist = D.CipherD.T.Tables["NUMBER1"].Select("mynumber_id = '" +
                            grid_.Uds.Rows[i].GetCellValue("Key").ToString() + "'", "");
                        // An existing NUMBER1 row with the same key is updated in place. Otherwise
                        // a new row is filled and added only after EndEdit.
                        DataRow row = rowlist.Length > 0 ? rowlist[0] : D.CipherD.T.Tables["NUMBER1"].NewRow();
                        // BeginEdit and EndEdit bracket the field writes, so an existing row gets
                        // all its new values as one edit.
                        row.BeginEdit();

                        // Every written row takes the current X_DataID from D, whichever tab it
                        // came from.
                        row["data_id"] = D["X_DataID"].S;
                        row["mynumber_id"] = grid_.Uds.Rows[i].GetCellValue("Key").ToString();
                        row["name"] = grid_.Uds.Rows[i].GetCellValue("shimei").ToString();
                        row["mynumber"] = grid_.Uds.Rows[i].GetCellValue("Number").ToString();
                        // The tab name is stored with each row, so the two grids' entries can be
                        // told apart in the shared NUMBER1 table.
                        row["tablename"] = name_;
                        // A DBNull DeleteDay stores an empty delete_date, the same as a failed
                        // parse.
                        if (grid_.Uds.Rows[i]["DeleteDay"] != System.DBNull.Value)
                        {
                            // The delete date is stored as text with a four-digit year and
                            // two-digit month and day, in the 年/月/日 format. It is parsed back with
                            // the Gregorian calendar pinned, and stored as empty text if that
                            // parse fails.
                            string day = string.Format("{0:D4}年{1:D2}月{2:D2}日",
                                Convert.ToDateTime(grid_.Uds.Rows[i]["DeleteDay"]).Year,
                                Convert.ToDateTime(grid_.Uds.Rows[i]["DeleteDay"]).Month,
                                Convert.ToDateTime(grid_.Uds.Rows[i]["DeleteDay"]).Day);
                            // The D4 and D2 formats pad with zeros; for example, year 987, month
                            // 3, day 5 is written as 0987年03月05日 before the parse check.
                            if (DateTime.TryParse(day, sysCulture, System.Globalization.DateTimeStyles.None, out dt))
                            {
                                row["delete_date"] = day;
                            }
                            else 
                            {
                                row["delete_date"] = "";
                            }
                        }
                        else
                        {
                            row["delete_date"] = "";
                        }
                        row["bikou"] = grid_.Uds.Rows[i].GetCellValue("Bikou").ToString();

                        row.EndEdit();

                        // A new row is added to the table only after all its fields are set and
                        // EndEdit has run; a row found by Select is already in the table.
                        if (rowlist.Length <= 0)
                        {
                            D.CipherD.T.Tables["NUMBER1"].Rows.Add(row);
                        }


                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The before-save table passed in lets WriteLogCall compare each grid's rows against the
        /// NUMBER1 contents as they were before this save.
        /// </summary>
        protected override void After_MynumberTableSave(DataTable BeforeSave_)
        {
            // Each grid is logged against the table as it was before the save, under the same tab
            // name used when saving.
            this.WriteLogCall(BeforeSave_, mynumberGrid1.Uds, "基本情報");
            this.WriteLogCall(BeforeSave_, mynumberGrid2.Uds, "付表６");
        }

        /// <summary>
        /// ヘルプを表示
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // The form's Name, set in InitializeComponent to MyNumberInputDialogShohi, is
                // passed as the help key; errors from the help call are ignored.
                ShohiHelp.HelpMain(this.Name);
            }
            catch { }
        }

        private void buttonSave_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only Tab and Shift+Tab are handled; every other key keeps its default handling.
            if (!e.Shift && e.KeyCode == Keys.Tab)
            {
                // Each PreviewKeyDown handler sets its own Tab order: Save, Close, Help, the tab
                // strip, then the active grid. Shift+Tab runs the other way. Marking Tab as an
                // input key keeps the default focus move from running after Select.
                e.IsInputKey = true;
                this.buttonClose.Select();
            }
            else if (e.Shift && e.KeyCode == Keys.Tab)
            {
                e.IsInputKey = true;
                // Shift+Tab from Save goes back to whichever grid the last tab change made active.
                activeGrid.Select();
            }
        }

        private void buttonClose_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (!e.Shift && e.KeyCode == Keys.Tab)
            {
                e.IsInputKey = true;
                this.buttonHelp.Select();
            }
            else if (e.Shift && e.KeyCode == Keys.Tab)
            {
                e.IsInputKey = true;
                // When Save is disabled, Shift+Tab from Close skips it and goes to the active
                // grid.
                if (this.buttonSave.Enabled)
                {
                    this.buttonSave.Select();
                }
                else
                {
                    activeGrid.Select();
                }
            }
        }

        private void buttonHelp_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (!e.Shift && e.KeyCode == Keys.Tab)
            {
                e.IsInputKey = true;
                // Tab from Help moves to the tab strip, and Tab from the strip then goes into
                // activeGrid.
                this.ultraTabControl1.Select();
            }
            else if (e.Shift && e.KeyCode == Keys.Tab)
            {
                e.IsInputKey = true;
                this.buttonClose.Select();
            }
        }

        private void ultraTabControl1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (!e.Shift && e.KeyCode == Keys.Tab)
            {
                e.IsInputKey = true;
                activeGrid.Select();
            }
            else if (e.Shift && e.KeyCode == Keys.Tab)
            {
                e.IsInputKey = true;
                // Shift+Tab from the tab strip goes back to Help, which closes the reverse loop.
                buttonHelp.Select();
            }
        }

        private void MyNumberInputDialogShohi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // F1 calls the same handler as the Help button, with an empty EventArgs.
                buttonHelp_Click(sender, new EventArgs());
            }
        }

        /// <summary>
        /// 保存時の処理
        /// </summary>
        /// <returns></returns>
        protected override bool Save()
        {
            // Stays false unless base.Save returns normally.
            bool ret = false;

            // Before the base save, keys that were issued for this dialog (newMynumberIDList) but
            // never got a number are cleared from the return data, so an unused key is not saved
            // with it.
            try
            {
                // Only the first, and at most only, row of the 基本情報 grid is examined. When that
                // grid has no rows, the indexer throws, the catch swallows it, and the 付表６ loop
                // below is skipped.
                Infragistics.Win.UltraWinDataSource.UltraDataRow grid1Row = mynumberGrid1.Uds.Rows[0];
                //マイナンバーがからの場合
                if (grid1Row.GetCellValue("Number").ToString() == "" &&
                    newMynumberIDList.Contains(grid1Row.GetCellValue("Key").ToString()))
                {
                    //KEYを記録しない
                    D["K01000_T_1_1_43"].SS = "";
                }

                // Only 付表６ rows whose key was issued for this dialog and that still have no number
                // are detached from H060001.
                foreach (Infragistics.Win.UltraWinDataSource.UltraDataRow grid2Row in mynumberGrid2.Uds.Rows)
                {
                    if (grid2Row.GetCellValue("Number").ToString() == "" &&
                        newMynumberIDList.Contains(grid2Row.GetCellValue("Key").ToString()))
                    {
                        // The heir row is found by its current C37 key, and only the first match
                        // is blanked.
                        if (D.T.Tables["H060001"].Select(string.Format("C37 = '{0}'",
                            grid2Row.GetCellValue("Key").ToString())).Length > 0)
                        {
                            DataRow row = D.T.Tables["H060001"].Select(string.Format("C37 = '{0}'", 
                                grid2Row.GetCellValue("Key").ToString()))[0];
                            row.BeginEdit();
                            row["C37"] = "";
                            row.EndEdit();
                        }
                    }
                }
            }
            catch { }

            // The finally block puts the cleared keys back even if the base save throws, so the
            // grid rows and the return rows stay linked while the dialog stays open.
            try
            {
                // If base.Save throws, the finally block still restores the keys, and the
                // exception then passes to the caller without reaching the return.
                ret = base.Save();
            }
            finally
            {
                // The grid has no rows when the owner name is blank, so row 0 is read only when it
                // exists.
                Infragistics.Win.UltraWinDataSource.UltraDataRow grid1Row = mynumberGrid1.Uds.Rows.Count > 0 ? mynumberGrid1.Uds.Rows[0] : null;
                //マイナンバーがからの場合
                if (grid1Row != null && grid1Row.GetCellValue("Number").ToString() == "")
                {
                    //KEYを書き戻す
                    D["K01000_T_1_1_43"].SS = grid1Row.GetCellValue("Key").ToString();
                }

                // Mirrors the clearing loop above, so the same set of 付表６ rows gets its keys back.
                foreach (Infragistics.Win.UltraWinDataSource.UltraDataRow grid2Row in mynumberGrid2.Uds.Rows)
                {
                    if (grid2Row.GetCellValue("Number").ToString() == "" &&
                        newMynumberIDList.Contains(grid2Row.GetCellValue("Key").ToString()))
                    {
                        // The C37 cell of these rows was blanked above and cannot be matched any
                        // more, so the row is found again by VIEWIDX, which Fuhyo6Init copied into
                        // ViewIndex.
                        if (D.T.Tables["H060001"].Select(string.Format("VIEWIDX = '{0}'", 
                            grid2Row.GetCellValue("ViewIndex").ToString())).Length > 0)
                        {
                            DataRow row = D.T.Tables["H060001"].Select(string.Format("VIEWIDX = '{0}'", 
                                grid2Row.GetCellValue("ViewIndex").ToString()))[0];
                            row.BeginEdit();
                            row["C37"] = grid2Row.GetCellValue("Key").ToString();
                            row.EndEdit();
                        }
                    }
                }
            }
            // Returns the base save result; it is false only when base.Save returned false.
            return ret;
        }

        #endregion
    }
}
