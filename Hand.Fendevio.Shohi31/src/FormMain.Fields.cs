/*
 * Declares the main window's designer components and how it starts. The constructor builds the
 * controls and then points DefaultValueSet at this window's own procedure. On Load, _dataManager
 * is marked with ProductType.Shohi and the toolbar's tool clicks are routed to this window's
 * handler. On Shown, which WinForms raises after Load, a data set that is already alive opens on
 * its basic information. The two counters and the list of link keys are instance fields, so each
 * window keeps its own.
 */
using System;
using System.ComponentModel;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>The main window's construction: the designer's fields and the start of the window.</summary>
    public partial class FormMain
    {
        private IContainer components = null;
        private Hand.Fendevio.SchemaCheck.UCSchemaError ucSchemaError1;
        /// <summary>
        /// Twenty-two MessageSetting and, below, twelve MessageButton components; their numbered
        /// names do not tell which message or button each one holds.
        /// </summary>
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting1;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting2;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting3;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting4;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting5;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting6;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting7;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting8;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting9;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting10;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting11;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting12;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting13;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting14;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting15;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting16;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting17;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting18;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting19;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting20;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting21;
        private Hand.Fendevio.FendevioCommon2.MessageSetting messageSetting22;
        private Hand.Fendevio.FendevioCommon2.MessageButton messageButton1;
        private Hand.Fendevio.FendevioCommon2.MessageButton messageButton2;
        private Hand.Fendevio.FendevioCommon2.MessageButton messageButton3;
        private Hand.Fendevio.FendevioCommon2.MessageButton messageButton4;
        private Hand.Fendevio.FendevioCommon2.MessageButton messageButton5;
        private Hand.Fendevio.FendevioCommon2.MessageButton messageButton6;
        private Hand.Fendevio.FendevioCommon2.MessageButton messageButton7;
        private Hand.Fendevio.FendevioCommon2.MessageButton messageButton8;
        private Hand.Fendevio.FendevioCommon2.MessageButton messageButton9;
        private Hand.Fendevio.FendevioCommon2.MessageButton messageButton10;
        private Hand.Fendevio.FendevioCommon2.MessageButton messageButton11;
        private Hand.Fendevio.FendevioCommon2.MessageButton messageButton12;

        /// <summary>The link keys created since the numbers were last saved.</summary>
        private readonly System.Collections.Generic.List<string> newMynumberIDList = new System.Collections.Generic.List<string>();
        /// <summary>How often the input check asked about X_DAIHYOADR and K01000_T_1_1_9 in one run.</summary>
        private int X_DAIHYOADR_Cnt;
        private int K01000_T_1_1_9_Cnt;

        public FormMain()
        {
            // InitializeComponent comes first so the controls exist before anything else is set.
            // DefaultValueSet then holds DefaultValueSetProc, so whatever invokes it runs this
            // window's procedure.
            InitializeComponent();
            DefaultValueSet = DefaultValueSetProc;
        }

        /// <summary>The data set is of this program's product; the menu keys come to this window's handler.</summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Load is raised before Shown, so the product is already set when FormMain_Shown opens
            // the basic information. Load is raised once for a window, so the ToolClick handler is
            // attached once and a tool click is not handled twice.
            _dataManager.Product = ProductType.Shohi;
            Toolbars.ToolClick += ultraToolbarsManager1_ToolClick;
        }

        /// <summary>A data set already loaded opens on its basic information.</summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            // When IsDataAlive is false, the basic information is not opened and the window shows
            // without it.
            if (_dataManager.IsDataAlive) ShowKihonJohoTable();
        }
    }
}
