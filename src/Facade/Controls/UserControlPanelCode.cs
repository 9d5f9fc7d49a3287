/*
 * Hosts four colour-coded rich text boxes (C#, VB.NET, Java, HTML/other) and an embedded web
 * browser on one tab strip, with a row of image labels that edit, search, zoom, recolour and print
 * whichever box is current. User_SetData loads an ItemFile into the boxes and picks the tab to
 * show, and the tab change handler then points selectedRichTextBox at that tab's box. Every
 * toolbar action works through that one field. Text changes in any box are passed out through
 * User_Event_TextChange, and the Rtf properties hand the markup back. When the license flag is not
 * set, select-all and printing are refused and any selection is collapsed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ClassLibrary.Objects;
using ClassLibrary.Database;
using ClassLibrary.Logic.Files;
using ClassLibrary.Facade.Controls;

namespace ClassLibrary.Facade.Controls
{
	public class UserControlPanelCode : UserControlBase
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageC;
		private System.Windows.Forms.RichTextBox richTextBoxShowCode;
		private System.Windows.Forms.TabPage tabPageVB;
		private System.Windows.Forms.RichTextBox richTextBoxVB;
        private System.Windows.Forms.TabPage tabPageJ;
        private System.Windows.Forms.RichTextBox richTextBoxJava;
        private System.Windows.Forms.TabPage tabPageH;
        private System.Windows.Forms.RichTextBox richTextBoxOther;
		private System.Windows.Forms.ImageList imageListToolBoxText;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelPrint;
		private System.Windows.Forms.Label labelBullet;
		private System.Windows.Forms.Label labelPaste;
		private System.Windows.Forms.Label labelFont;
		private System.Windows.Forms.Label labelColor;
		private System.Windows.Forms.Label labelCopy;
		private System.Windows.Forms.Label labelCut;
		private System.Windows.Forms.Label labelUndo;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.Label labelSelectAll;
		private System.Windows.Forms.Label labelOut;
		private System.Windows.Forms.Label labelIn;
		private System.Windows.Forms.Label labelFind;
		private System.Windows.Forms.TextBox textBoxFind;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageListTabs;
        private TabPage tabPageWeb;
        private Panel panelBotonesTexto;
        private AxSHDocVw.AxWebBrowser axWebBrowser1;
        /// <summary>
        /// Target of every toolbar action. It starts as the C# box and follows tab changes, but
        /// keeps pointing at the last code box while the web tab is shown.
        /// </summary>
        private RichTextBox selectedRichTextBox;

        public event TextChangeEventHandler User_Event_TextChange;
        /// <summary>
        /// Shared TextChanged handler for all four boxes, so subscribers receive the changed box as
        /// sender; an exception thrown by a subscriber is shown in a message box instead of
        /// propagating.
        /// </summary>
        protected void richTextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (User_Event_TextChange != null)
                { User_Event_TextChange(sender, e); }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
        }

        /// <summary>
        /// These getters return the RTF markup with its formatting, not the plain Text of the box.
        /// </summary>
        public string User_VB_Rtf
        {
            get { return this.richTextBoxVB.Rtf; }
        }

        public string User_CODE_Rtf
        {
            get { return this.richTextBoxShowCode.Rtf; }
        }
        public string User_OTHER_Rtf
        {
            get { return this.richTextBoxOther.Rtf; }
        }

        public string User_JAVA_Rtf
        {
            get { return this.richTextBoxJava.Rtf; }
        }

        /// <summary>
        /// Only the four boxes are emptied; the browser page, the find position and the zoom level
        /// are left as they are.
        /// </summary>
        public void User_ClearData()
        {
            this.richTextBoxJava.Clear();
            this.richTextBoxOther.Clear();
            this.richTextBoxShowCode.Clear();
            this.richTextBoxVB.Clear();
        }
        public void User_SetData(ItemFile ItemData)
        {
            // A new item restarts searching from the top of whichever box is searched next.
            this.findstart = 0;
            this.setTextToRichTextBox(this.richTextBoxShowCode, ItemData.User_data);
            this.setTextToRichTextBox(this.richTextBoxVB, ItemData.User_CodeVB);
            this.setTextToRichTextBox(this.richTextBoxJava, ItemData.User_CodeJavaScript);
            this.setTextToRichTextBox(this.richTextBoxOther, ItemData.User_CodeOther);
            // Tab indexes follow the Controls.Add order in InitializeComponent: 0 web, 1 C#, 2
            // VB.NET, 3 Java, 4 HTML/other.
            int activeTab = 1; //por defecto el codigo en C#
            if (ItemData.User_idpather == 0)
            {//si es pagina web vamos al tab web.
                activeTab = 0;//va el tab de web
                this.navegatoToHome();//navegamos a la pagina de inicio.
            }
            else if (this.richTextBoxShowCode.Text.Trim().Length > 0)
            { activeTab = 1; }
            else if (this.richTextBoxVB.Text.Trim().Length > 0)
            { activeTab = 2; }
            else if (this.richTextBoxJava.Text.Trim().Length > 0)
            { activeTab = 3; }
            else if (this.richTextBoxOther.Text.Trim().Length > 0)
            { activeTab = 4; }
            // Example: an item with User_idpather 5, blank C# and VB text "Dim x" selects tab 2.
            // SelectedIndexChanged fires only when the index actually changes, so reselecting the
            // current tab does not rerun the tab handler.
            this.tabControl1.SelectedIndex = activeTab;
        }

        public UserControlPanelCode()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The designer opens on the web tab, yet the toolbar starts bound to the C# box; the
			// tab handler rebinds it later.
			this.selectedRichTextBox = this.richTextBoxShowCode;
			this.selectedRichTextBox.SelectionChanged += new EventHandler(this.selectedRichTextBox_SelectionChanged);
            //poner color a cada caja de texto
            this.richTextBoxShowCode.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);//amarillo claro
            // These colours replace the SystemColors.Window background set in InitializeComponent,
            // so they must be applied after it.
            this.richTextBoxVB.BackColor = System.Drawing.Color.FromArgb(192, 192,255);//azul claro
            this.richTextBoxJava.BackColor = System.Drawing.Color.FromArgb(255, 192,192 );//roja claro  
            this.richTextBoxOther.BackColor = System.Drawing.Color.FromArgb(192, 255, 192); //verde claro	

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlPanelCode));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageWeb = new System.Windows.Forms.TabPage();
            this.axWebBrowser1 = new AxSHDocVw.AxWebBrowser();
            this.tabPageC = new System.Windows.Forms.TabPage();
            this.richTextBoxShowCode = new System.Windows.Forms.RichTextBox();
            this.tabPageVB = new System.Windows.Forms.TabPage();
            this.richTextBoxVB = new System.Windows.Forms.RichTextBox();
            this.tabPageJ = new System.Windows.Forms.TabPage();
            this.richTextBoxJava = new System.Windows.Forms.RichTextBox();
            this.tabPageH = new System.Windows.Forms.TabPage();
            this.richTextBoxOther = new System.Windows.Forms.RichTextBox();
            this.imageListTabs = new System.Windows.Forms.ImageList(this.components);
            this.panel5 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panelBotonesTexto = new System.Windows.Forms.Panel();
            this.labelIn = new System.Windows.Forms.Label();
            this.labelOut = new System.Windows.Forms.Label();
            this.labelSelectAll = new System.Windows.Forms.Label();
            this.labelUndo = new System.Windows.Forms.Label();
            this.labelCut = new System.Windows.Forms.Label();
            this.labelCopy = new System.Windows.Forms.Label();
            this.labelPaste = new System.Windows.Forms.Label();
            this.labelColor = new System.Windows.Forms.Label();
            this.labelFont = new System.Windows.Forms.Label();
            this.labelBullet = new System.Windows.Forms.Label();
            this.labelPrint = new System.Windows.Forms.Label();
            this.textBoxFind = new System.Windows.Forms.TextBox();
            this.labelFind = new System.Windows.Forms.Label();
            this.imageListToolBoxText = new System.Windows.Forms.ImageList(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageWeb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).BeginInit();
            this.tabPageC.SuspendLayout();
            this.tabPageVB.SuspendLayout();
            this.tabPageJ.SuspendLayout();
            this.tabPageH.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelBotonesTexto.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(143)))), ((int)(((byte)(218)))));
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(728, 360);
            this.panel1.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(207)))), ((int)(((byte)(233)))));
            this.panel3.Controls.Add(this.tabControl1);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Location = new System.Drawing.Point(2, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(724, 356);
            this.panel3.TabIndex = 3;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.tabControl1.Controls.Add(this.tabPageWeb);
            this.tabControl1.Controls.Add(this.tabPageC);
            this.tabControl1.Controls.Add(this.tabPageVB);
            this.tabControl1.Controls.Add(this.tabPageJ);
            this.tabControl1.Controls.Add(this.tabPageH);
            this.tabControl1.ImageList = this.imageListTabs;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(724, 332);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageWeb
            // 
            this.tabPageWeb.Controls.Add(this.axWebBrowser1);
            this.tabPageWeb.ImageIndex = 4;
            this.tabPageWeb.Location = new System.Drawing.Point(4, 23);
            this.tabPageWeb.Name = "tabPageWeb";
            this.tabPageWeb.Size = new System.Drawing.Size(716, 305);
            this.tabPageWeb.TabIndex = 4;
            this.tabPageWeb.Text = "Web";
            // 
            // axWebBrowser1
            // 
            this.axWebBrowser1.ContainingControl = this;
            this.axWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWebBrowser1.Enabled = true;
            this.axWebBrowser1.Location = new System.Drawing.Point(0, 0);
            this.axWebBrowser1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser1.OcxState")));
            this.axWebBrowser1.Size = new System.Drawing.Size(716, 305);
            this.axWebBrowser1.TabIndex = 14;
            // 
            // tabPageC
            // 
            this.tabPageC.Controls.Add(this.richTextBoxShowCode);
            this.tabPageC.ImageIndex = 0;
            this.tabPageC.Location = new System.Drawing.Point(4, 23);
            this.tabPageC.Name = "tabPageC";
            this.tabPageC.Size = new System.Drawing.Size(716, 305);
            this.tabPageC.TabIndex = 0;
            this.tabPageC.Text = "          C#          ";
            // 
            // richTextBoxShowCode
            // 
            this.richTextBoxShowCode.AcceptsTab = true;
            this.richTextBoxShowCode.AutoWordSelection = true;
            this.richTextBoxShowCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxShowCode.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxShowCode.Name = "richTextBoxShowCode";
            this.richTextBoxShowCode.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.richTextBoxShowCode.ShowSelectionMargin = true;
            this.richTextBoxShowCode.Size = new System.Drawing.Size(716, 305);
            this.richTextBoxShowCode.TabIndex = 9;
            this.richTextBoxShowCode.Text = "Code Area";
            this.richTextBoxShowCode.TextChanged += new System.EventHandler(this.richTextBox_TextChanged);
            // 
            // tabPageVB
            // 
            this.tabPageVB.Controls.Add(this.richTextBoxVB);
            this.tabPageVB.ImageIndex = 1;
            this.tabPageVB.Location = new System.Drawing.Point(4, 23);
            this.tabPageVB.Name = "tabPageVB";
            this.tabPageVB.Size = new System.Drawing.Size(716, 305);
            this.tabPageVB.TabIndex = 1;
            this.tabPageVB.Text = "          VB.NET          ";
            this.tabPageVB.Visible = false;
            // 
            // richTextBoxVB
            // 
            this.richTextBoxVB.AcceptsTab = true;
            this.richTextBoxVB.AutoWordSelection = true;
            this.richTextBoxVB.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxVB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxVB.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxVB.Name = "richTextBoxVB";
            this.richTextBoxVB.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.richTextBoxVB.ShowSelectionMargin = true;
            this.richTextBoxVB.Size = new System.Drawing.Size(716, 305);
            this.richTextBoxVB.TabIndex = 10;
            this.richTextBoxVB.Text = "";
            this.richTextBoxVB.WordWrap = false;
            this.richTextBoxVB.TextChanged += new System.EventHandler(this.richTextBox_TextChanged);
            // 
            // tabPageJ
            // 
            this.tabPageJ.Controls.Add(this.richTextBoxJava);
            this.tabPageJ.ImageIndex = 2;
            this.tabPageJ.Location = new System.Drawing.Point(4, 23);
            this.tabPageJ.Name = "tabPageJ";
            this.tabPageJ.Size = new System.Drawing.Size(716, 305);
            this.tabPageJ.TabIndex = 2;
            this.tabPageJ.Text = "          Java          ";
            this.tabPageJ.Visible = false;
            // 
            // richTextBoxJava
            // 
            this.richTextBoxJava.AcceptsTab = true;
            this.richTextBoxJava.AutoWordSelection = true;
            this.richTextBoxJava.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxJava.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxJava.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxJava.Name = "richTextBoxJava";
            this.richTextBoxJava.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.richTextBoxJava.ShowSelectionMargin = true;
            this.richTextBoxJava.Size = new System.Drawing.Size(716, 305);
            this.richTextBoxJava.TabIndex = 10;
            this.richTextBoxJava.Text = "";
            this.richTextBoxJava.WordWrap = false;
            this.richTextBoxJava.TextChanged += new System.EventHandler(this.richTextBox_TextChanged);
            // 
            // tabPageH
            // 
            this.tabPageH.Controls.Add(this.richTextBoxOther);
            this.tabPageH.ImageIndex = 3;
            this.tabPageH.Location = new System.Drawing.Point(4, 23);
            this.tabPageH.Name = "tabPageH";
            this.tabPageH.Size = new System.Drawing.Size(716, 305);
            this.tabPageH.TabIndex = 3;
            this.tabPageH.Text = "          HTML/Other          ";
            this.tabPageH.Visible = false;
            // 
            // richTextBoxOther
            // 
            this.richTextBoxOther.AcceptsTab = true;
            this.richTextBoxOther.AutoWordSelection = true;
            this.richTextBoxOther.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxOther.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxOther.Name = "richTextBoxOther";
            this.richTextBoxOther.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.richTextBoxOther.ShowSelectionMargin = true;
            this.richTextBoxOther.Size = new System.Drawing.Size(716, 305);
            this.richTextBoxOther.TabIndex = 10;
            this.richTextBoxOther.Text = "Code Area";
            this.richTextBoxOther.WordWrap = false;
            this.richTextBoxOther.TextChanged += new System.EventHandler(this.richTextBox_TextChanged);
            // 
            // imageListTabs
            // 
            this.imageListTabs.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListTabs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabs.ImageStream")));
            this.imageListTabs.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(43)))), ((int)(((byte)(253)))));
            this.panel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel5.BackgroundImage")));
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.panelBotonesTexto);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.ForeColor = System.Drawing.Color.White;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(724, 24);
            this.panel5.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Code Area";
            // 
            // panelBotonesTexto
            // 
            this.panelBotonesTexto.BackColor = System.Drawing.Color.Transparent;
            this.panelBotonesTexto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBotonesTexto.Controls.Add(this.labelIn);
            this.panelBotonesTexto.Controls.Add(this.labelOut);
            this.panelBotonesTexto.Controls.Add(this.labelSelectAll);
            this.panelBotonesTexto.Controls.Add(this.labelUndo);
            this.panelBotonesTexto.Controls.Add(this.labelCut);
            this.panelBotonesTexto.Controls.Add(this.labelCopy);
            this.panelBotonesTexto.Controls.Add(this.labelPaste);
            this.panelBotonesTexto.Controls.Add(this.labelColor);
            this.panelBotonesTexto.Controls.Add(this.labelFont);
            this.panelBotonesTexto.Controls.Add(this.labelBullet);
            this.panelBotonesTexto.Controls.Add(this.labelPrint);
            this.panelBotonesTexto.Controls.Add(this.textBoxFind);
            this.panelBotonesTexto.Controls.Add(this.labelFind);
            this.panelBotonesTexto.Location = new System.Drawing.Point(88, 3);
            this.panelBotonesTexto.Name = "panelBotonesTexto";
            this.panelBotonesTexto.Size = new System.Drawing.Size(416, 19);
            this.panelBotonesTexto.TabIndex = 100;
            // 
            // labelIn
            // 
            this.labelIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelIn.BackColor = System.Drawing.Color.Black;
            this.labelIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelIn.Image = ((System.Drawing.Image)(resources.GetObject("labelIn.Image")));
            this.labelIn.Location = new System.Drawing.Point(0, 0);
            this.labelIn.Name = "labelIn";
            this.labelIn.Size = new System.Drawing.Size(24, 18);
            this.labelIn.TabIndex = 97;
            this.labelIn.Tag = "In";
            this.labelIn.Click += new System.EventHandler(this.labelMenu_Click);
            // 
            // labelOut
            // 
            this.labelOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelOut.BackColor = System.Drawing.Color.Black;
            this.labelOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelOut.Image = ((System.Drawing.Image)(resources.GetObject("labelOut.Image")));
            this.labelOut.Location = new System.Drawing.Point(24, 0);
            this.labelOut.Name = "labelOut";
            this.labelOut.Size = new System.Drawing.Size(24, 18);
            this.labelOut.TabIndex = 96;
            this.labelOut.Tag = "Out";
            this.labelOut.Click += new System.EventHandler(this.labelMenu_Click);
            // 
            // labelSelectAll
            // 
            this.labelSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSelectAll.BackColor = System.Drawing.Color.Black;
            this.labelSelectAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("labelSelectAll.Image")));
            this.labelSelectAll.Location = new System.Drawing.Point(48, 0);
            this.labelSelectAll.Name = "labelSelectAll";
            this.labelSelectAll.Size = new System.Drawing.Size(24, 18);
            this.labelSelectAll.TabIndex = 95;
            this.labelSelectAll.Tag = "All";
            this.labelSelectAll.Click += new System.EventHandler(this.labelMenu_Click);
            // 
            // labelUndo
            // 
            this.labelUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelUndo.BackColor = System.Drawing.Color.Black;
            this.labelUndo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelUndo.Image = ((System.Drawing.Image)(resources.GetObject("labelUndo.Image")));
            this.labelUndo.Location = new System.Drawing.Point(72, 0);
            this.labelUndo.Name = "labelUndo";
            this.labelUndo.Size = new System.Drawing.Size(24, 18);
            this.labelUndo.TabIndex = 87;
            this.labelUndo.Tag = "Undo";
            this.labelUndo.Click += new System.EventHandler(this.labelMenu_Click);
            // 
            // labelCut
            // 
            this.labelCut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCut.BackColor = System.Drawing.Color.Black;
            this.labelCut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelCut.Image = ((System.Drawing.Image)(resources.GetObject("labelCut.Image")));
            this.labelCut.Location = new System.Drawing.Point(96, 0);
            this.labelCut.Name = "labelCut";
            this.labelCut.Size = new System.Drawing.Size(24, 18);
            this.labelCut.TabIndex = 88;
            this.labelCut.Tag = "Cut";
            this.labelCut.Click += new System.EventHandler(this.labelMenu_Click);
            // 
            // labelCopy
            // 
            this.labelCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCopy.BackColor = System.Drawing.Color.Black;
            this.labelCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelCopy.Image = ((System.Drawing.Image)(resources.GetObject("labelCopy.Image")));
            this.labelCopy.Location = new System.Drawing.Point(120, 0);
            this.labelCopy.Name = "labelCopy";
            this.labelCopy.Size = new System.Drawing.Size(24, 18);
            this.labelCopy.TabIndex = 89;
            this.labelCopy.Tag = "Copy";
            this.labelCopy.Click += new System.EventHandler(this.labelMenu_Click);
            // 
            // labelPaste
            // 
            this.labelPaste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelPaste.BackColor = System.Drawing.Color.Black;
            this.labelPaste.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelPaste.Image = ((System.Drawing.Image)(resources.GetObject("labelPaste.Image")));
            this.labelPaste.Location = new System.Drawing.Point(144, 0);
            this.labelPaste.Name = "labelPaste";
            this.labelPaste.Size = new System.Drawing.Size(24, 18);
            this.labelPaste.TabIndex = 92;
            this.labelPaste.Tag = "Paste";
            this.labelPaste.Click += new System.EventHandler(this.labelMenu_Click);
            // 
            // labelColor
            // 
            this.labelColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelColor.BackColor = System.Drawing.Color.Black;
            this.labelColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelColor.Image = ((System.Drawing.Image)(resources.GetObject("labelColor.Image")));
            this.labelColor.Location = new System.Drawing.Point(168, 0);
            this.labelColor.Name = "labelColor";
            this.labelColor.Size = new System.Drawing.Size(24, 18);
            this.labelColor.TabIndex = 90;
            this.labelColor.Tag = "Color";
            this.labelColor.Click += new System.EventHandler(this.labelMenu_Click);
            // 
            // labelFont
            // 
            this.labelFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelFont.BackColor = System.Drawing.Color.Black;
            this.labelFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelFont.Image = ((System.Drawing.Image)(resources.GetObject("labelFont.Image")));
            this.labelFont.Location = new System.Drawing.Point(184, 0);
            this.labelFont.Name = "labelFont";
            this.labelFont.Size = new System.Drawing.Size(24, 18);
            this.labelFont.TabIndex = 91;
            this.labelFont.Tag = "Font";
            this.labelFont.Click += new System.EventHandler(this.labelMenu_Click);
            // 
            // labelBullet
            // 
            this.labelBullet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelBullet.BackColor = System.Drawing.Color.Black;
            this.labelBullet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelBullet.Image = ((System.Drawing.Image)(resources.GetObject("labelBullet.Image")));
            this.labelBullet.Location = new System.Drawing.Point(208, 0);
            this.labelBullet.Name = "labelBullet";
            this.labelBullet.Size = new System.Drawing.Size(24, 18);
            this.labelBullet.TabIndex = 93;
            this.labelBullet.Tag = "Tab";
            this.labelBullet.Click += new System.EventHandler(this.labelMenu_Click);
            // 
            // labelPrint
            // 
            this.labelPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelPrint.BackColor = System.Drawing.Color.Black;
            this.labelPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelPrint.Image = ((System.Drawing.Image)(resources.GetObject("labelPrint.Image")));
            this.labelPrint.Location = new System.Drawing.Point(232, 0);
            this.labelPrint.Name = "labelPrint";
            this.labelPrint.Size = new System.Drawing.Size(24, 18);
            this.labelPrint.TabIndex = 94;
            this.labelPrint.Tag = "Print";
            this.labelPrint.Click += new System.EventHandler(this.labelMenu_Click);
            // 
            // textBoxFind
            // 
            this.textBoxFind.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.textBoxFind.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxFind.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFind.HideSelection = false;
            this.textBoxFind.Location = new System.Drawing.Point(256, 0);
            this.textBoxFind.Name = "textBoxFind";
            this.textBoxFind.Size = new System.Drawing.Size(136, 17);
            this.textBoxFind.TabIndex = 99;
            this.textBoxFind.Text = "Text To Find";
            this.textBoxFind.WordWrap = false;
            this.textBoxFind.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBoxFind_MouseDown);
            // 
            // labelFind
            // 
            this.labelFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelFind.BackColor = System.Drawing.Color.Black;
            this.labelFind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelFind.Image = ((System.Drawing.Image)(resources.GetObject("labelFind.Image")));
            this.labelFind.Location = new System.Drawing.Point(392, 0);
            this.labelFind.Name = "labelFind";
            this.labelFind.Size = new System.Drawing.Size(24, 18);
            this.labelFind.TabIndex = 98;
            this.labelFind.Tag = "Find";
            this.labelFind.Click += new System.EventHandler(this.labelMenu_Click);
            // 
            // imageListToolBoxText
            // 
            this.imageListToolBoxText.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListToolBoxText.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBoxText.ImageStream")));
            this.imageListToolBoxText.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // UserControlPanelCode
            // 
            this.Controls.Add(this.panel1);
            this.Name = "UserControlPanelCode";
            this.Size = new System.Drawing.Size(728, 360);
            this.Load += new System.EventHandler(this.UserControlPanelCode_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageWeb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).EndInit();
            this.tabPageC.ResumeLayout(false);
            this.tabPageVB.ResumeLayout(false);
            this.tabPageJ.ResumeLayout(false);
            this.tabPageH.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panelBotonesTexto.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		#region riche text box replace code



		/// <summary>
		/// Focus comes before the clipboard call so the box is active; a disabled box makes this a
		/// no-op.
		/// </summary>
		private void menuCopy()
		{
			if(this.selectedRichTextBox.Enabled)
			{
				this.Cursor = Cursors.WaitCursor;
				this.selectedRichTextBox.Focus();
				this.selectedRichTextBox.Copy();
				this.Cursor = Cursors.Default;
			}
		}
		private void menuCut()
		{
			if(this.selectedRichTextBox.Enabled)
			{
				this.Cursor = Cursors.WaitCursor;
				this.selectedRichTextBox.Focus();
				this.selectedRichTextBox.Cut();
				this.Cursor = Cursors.Default;
			}
		}
		private void menuPaste()
		{
			if(this.selectedRichTextBox.Enabled)
			{
				this.Cursor = Cursors.WaitCursor;
				this.selectedRichTextBox.Focus();
				this.selectedRichTextBox.Paste();
				this.Cursor = Cursors.Default;
			}
		}
		private void menuUndo()
		{
			if(this.selectedRichTextBox.Enabled)
			{
				this.Cursor = Cursors.WaitCursor;
				this.selectedRichTextBox.Focus();
				this.selectedRichTextBox.Undo();
			
				this.Cursor = Cursors.Default;
			}
		}

		private void menuSelAll()
		{
            // The license check comes first, so an unregistered copy neither selects nor copies
            // anything.
            if (!ClassContants.LICENSE_REGISTRED)
            {
                MessageBox.Show("Sorry, only for full user, to registre your software go to: www.codetools.example");
                return;
            }

			if(this.selectedRichTextBox.Enabled)
			{
				this.Cursor = Cursors.WaitCursor;
				this.selectedRichTextBox.Focus();
				this.selectedRichTextBox.SelectAll();//select all the text
				
				this.Cursor = Cursors.Default;
				// Select-all also copies the whole text to the clipboard.
				this.selectedRichTextBox.Copy();
			}
		}
		private void menuFind()
		{
			if(this.selectedRichTextBox.Enabled)
			{
				string TextToFind = this.textBoxFind.Text;
				
				// Searching starts at findstart, which carries over between clicks, so a repeated
				// click finds the next match after the previous one; it starts over on another
				// box, on new data and after the last match.
				if (this.findstart > this.selectedRichTextBox.TextLength)
					this.findstart = 0;
				// RichTextBoxFinds.None ignores case and word boundaries. Example: in "abcabc",
				// searching "bc" finds 1 and then 4; the third click starts at 6, finds nothing,
				// resets to 0 and shows "Not found!".
				int res = this.selectedRichTextBox.Find(TextToFind, this.findstart, RichTextBoxFinds.None);
				if(res >= 0)
				{
					this.selectedRichTextBox.Focus();
					//selected the text
					this.selectedRichTextBox.Select(res, TextToFind.Length);
					//prepare to search again
					this.findstart = res + TextToFind.Length;
					// Returning here keeps the advanced findstart; only a miss falls through to
					// reset it.
					return;
				}
				this.findstart = 0;
				MessageBox.Show("Not found!");
			}
		}
		/// <summary>
		/// One zoom value shared by all four boxes, applied only to the box selected when a zoom
		/// label is clicked.
		/// </summary>
		double _zoomlevel = 1;
		/// <summary>
		/// Steps down by 1 above 1.0 and by 0.1 at or below it, never below about 0.7. Example: 2.7
		/// becomes 1.7 and then 0.7; from 1.0 it goes 0.9, 0.8, 0.7, then stops because 0.6 is not
		/// above 0.64.
		/// </summary>
		private void menuOut()
		{
			if((_zoomlevel + 1) > 0.64)
			{
				if(_zoomlevel <= 1)
				{//zoom pequeno
					if((_zoomlevel - 0.1) > 0.64)
					{
						_zoomlevel = _zoomlevel -0.1;
					}
				}
				else
				{//zoom grande
					if((_zoomlevel - 1) > 0.64)
					{
						_zoomlevel = _zoomlevel -1;
					}
				}
				this.selectedRichTextBox.ZoomFactor = (float)_zoomlevel;
			}
		}
		/// <summary>
		/// Strips \tab control words from the selected box's RTF and reloads the result.
		/// </summary>
		private void ClearTa()
		{
            //let's clear a Rft file from extra TAB

            string Remove = @"\tab";

			string vbCr = Environment.NewLine;
			
			string sFile = "";
            string sFileTemp = "";

            
            if (this.selectedRichTextBox.Enabled)
			{
				this.Cursor = Cursors.WaitCursor;

                // Some RTF writers put a tab as the character itself; it is read as \tab here.
                string sTextRtf = this.selectedRichTextBox.Rtf.Replace("\t", Remove + " ");

                bool changed = false;
                // Splitting on both the CR and the LF character turns each CRLF into an empty
                // piece between two lines.
                string[] myStrings = sTextRtf.Split(vbCr.ToCharArray());
                foreach (string sLine in myStrings)
                {
                    sFileTemp = sLine;
                    // Only the first \tab in each piece is removed.
                    int n = sLine.IndexOf(Remove, 0, sLine.Length);
                    if (n >= 0)
                    {
                        // For "a\tab b" this yields "a b", and the space after the control word
                        // stays.
                        sFileTemp = sLine.Substring(0, n) + sLine.Substring(n + Remove.Length, sLine.Length - Remove.Length - n);
                        changed = true;
                    }
                    // Each piece gets its line break back, so a control word at the end of a line
                    // does not run into the text of the next.
                    sFile = sFile + sFileTemp + "\n";
                }

                // The box is reassigned only when something was removed.
                if (changed)
                {
                    this.selectedRichTextBox.Rtf = sFile;
                }
                this.Cursor = Cursors.Default;
			}
		}

        #endregion
        /// <summary>
        /// The Tag strings set in InitializeComponent drive the dispatch; the bullet label carries
        /// "Tab", and an unknown tag does nothing.
        /// </summary>
        private void labelMenu_Click(object sender, EventArgs e)
        {
            string lbl = ((Label)sender).Tag.ToString();
            switch (lbl)
            {
                case "Undo":
                    this.menuUndo();
                    break;
                case "All":
                    this.menuSelAll();
                    break;
                case "Out":
                    this.menuOut();
                    break;

                case "In":
                    // Raises the zoom by whole steps while the result stays below 64, the upper
                    // bound of RichTextBox.ZoomFactor; from 1.0 the highest value reached is 63.
                    if (this._zoomlevel + 1 < 64)
                    {
                        this._zoomlevel = this._zoomlevel + 1;
                        this.selectedRichTextBox.ZoomFactor = (float)this._zoomlevel;
                    }

                    break;
                case "Tab":
                    this.ClearTa();
                    break;
                case "Find":
                    this.menuFind();
                    break;
                case "Copy":
                    this.menuCopy();
                    break;
                case "Cut":
                    this.menuCut();
                    break;
                case "Paste":
                    this.menuPaste();
                    break;
                case "Color":
                    this.menuColor();
                    break;
                case "Font":
                    this.menuFont();
                    break;
                case "Print":
                    this.menuPrint();
                    break;
                default:
                    break;

            }
        }

        private void menuPrint()
        {
            if (!ClassContants.LICENSE_REGISTRED)
            {
                MessageBox.Show("Sorry, only for full user, to registre your software go to: www.codetools.example");
                return;
            }
            //genero un fichero temporal y lo mando imprimir
            try
            {
                string quote = "\"";
                // The previous print file is removed before the box is saved to the same path.
                filesTools.DeleteFile(ClassContants.APP_PRINT_FILE);
                // SaveFile with only a path writes RTF, so formatting and colours reach the file.
                this.selectedRichTextBox.SaveFile(ClassContants.APP_PRINT_FILE);
                // Quoting the path keeps it one argument even when it contains spaces.
                System.Diagnostics.Process.Start("wordpad.exe", quote + ClassContants.APP_PRINT_FILE + quote);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
        }
        private void menuColor()
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // With nothing selected this sets the colour for text typed next at the caret.
                this.selectedRichTextBox.SelectionColor = this.colorDialog1.Color;
            }
        }
        private void menuFont()
        {
            FontDialog FD = new FontDialog();
            FD.ShowEffects = true;
            FD.ShowColor = true;
            // The dialog starts from the selection's colour, so choosing only a font keeps it.
            FD.Color = this.selectedRichTextBox.SelectionColor;
            if (FD.ShowDialog() == DialogResult.OK)
            {
                this.selectedRichTextBox.SelectionFont = FD.Font;
                this.selectedRichTextBox.SelectionColor = FD.Color;
            }
            // Reset only clears the dialog settings; the chosen font and colour have already been
            // applied to the selection.
            FD.Reset();
        }
        private void navegatoToHome()
        {
            try
            {
                string cur = this.axWebBrowser1.LocationURL;
                // The browser navigates only when it has no location yet, so returning to the web
                // tab keeps the page already open.
                if (cur == null || cur.Equals(""))
                {
                    cur = ClassContants.APP_WEB_HOME;
                    this.axWebBrowser1.Navigate(cur);
                }
                this.axWebBrowser1.Visible = true;
                // The toolbar acts only on rich text boxes, so it is hidden while the browser is
                // shown.
                this.panelBotonesTexto.Visible = false;

            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
        }

        /// <summary>
        /// Rebinds the toolbar to the box on the chosen tab and resets the search position.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
			try
			{
				int TabSelect = this.tabControl1.SelectedIndex;
				this.findstart = 0;
				// Shown first for every tab; for tab 0 navegatoToHome hides it again, so this
				// order must be kept.
				this.panelBotonesTexto.Visible = true;//show the text buttons, for the code
				if(TabSelect == 1)
				{this.selectedRichTextBox = this.richTextBoxShowCode;}
				if(TabSelect == 2)
				{this.selectedRichTextBox = this.richTextBoxVB;}
				if(TabSelect == 3)
				{this.selectedRichTextBox= this.richTextBoxJava;}
                if (TabSelect == 4)
                { this.selectedRichTextBox = this.richTextBoxOther; }
                if (TabSelect == 0)
                {
                    this.navegatoToHome();//navegamos a la pagina de inicio.
                }
				// Removed first so each box holds the handler once, however often its tab is chosen.
				this.selectedRichTextBox.SelectionChanged -= new EventHandler(this.selectedRichTextBox_SelectionChanged);
				this.selectedRichTextBox.SelectionChanged += new EventHandler(this.selectedRichTextBox_SelectionChanged);
				// Applied to the box the toolbar now targets; on the web tab that is still the
				// previous box.
				this.selectedRichTextBox.DetectUrls = true;
				this.selectedRichTextBox.WordWrap = false;
			}
			catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
        }
        private void textBoxFind_Enter(object sender, System.EventArgs e)
        {
            try
            { if (this.textBoxFind.Text.Equals("Text To Find")) { this.textBoxFind.Text = ""; } }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
        }
        /// <summary>
        /// Tooltips are built on Load rather than in the constructor.
        /// </summary>
        private void UserControlPanelCode_Load(object sender, System.EventArgs e)
        {
            try
            { this.setToolsTips(); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
        }
        private void setToolsTips()
        {
			ToolTip toolTip = new ToolTip();
			// Delays are in milliseconds: a tip appears after half a second and stays five
			// seconds. ShowAlways shows tips even when the form is not active.
			toolTip.AutoPopDelay = 5000;
			toolTip.InitialDelay = 500;
			toolTip.ReshowDelay = 500;
			toolTip.ShowAlways = true;
			toolTip.SetToolTip(this.labelFind, "Find in this code");
			toolTip.SetToolTip(this.labelUndo, "Undo");
			toolTip.SetToolTip(this.labelBullet, "Remove TAB");
			toolTip.SetToolTip(this.labelSelectAll, "Select All");		
			toolTip.SetToolTip(this.labelIn, "Zoom IN");
			toolTip.SetToolTip(this.labelOut, "Zoom OUT");
			toolTip.SetToolTip(this.labelCopy, "Copy");
			toolTip.SetToolTip(this.labelCut, "Cut");
			toolTip.SetToolTip(this.labelPaste, "Paste");
			toolTip.SetToolTip(this.labelColor, "Change Color");
			toolTip.SetToolTip(this.labelFont, "Change Font");
			toolTip.SetToolTip(this.richTextBoxShowCode, "Paste your code here from Visual Studio");
        }
		/// <summary>
		/// When the license flag is not set, every selection collapses to the caret at position 0.
		/// </summary>
		private void selectedRichTextBox_SelectionChanged(object sender, EventArgs e)
		{
            //with this function, the selected text, is deselected.
            try
            {
                if (!ClassContants.LICENSE_REGISTRED && !collapsing)
                {
                    collapsing = true;
                    // The message appears only on the first collapse for this control; later
                    // collapses are silent.
                    if (sohwMess == 0)
                    {
                        MessageBox.Show("Sorry, only for full user, to registre your software go to: www.codetools.example");
                    }
                    // Select(0, 0) raises SelectionChanged again, even when nothing was
                    // selected, so collapsing stops the handler from running inside itself.
                    this.selectedRichTextBox.Select(0, 0);
                    sohwMess = sohwMess + 1;
                    collapsing = false;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
		}
		/// <summary>
		/// Index where the next Find begins. It is reset on a tab change, on new data and after a
		/// miss.
		/// </summary>
		int findstart = 0;
		/// <summary>
		/// Counts collapses so the license message is shown once.
		/// </summary>
		private int sohwMess = 0;
		/// <summary>
		/// True while the SelectionChanged handler is changing the selection itself.
		/// </summary>
		private bool collapsing = false;

		/// <summary>
		/// A press selects the whole search text when nothing is selected, so typing replaces the
		/// "Text To Find" hint or the last query.
		/// </summary>
		private void textBoxFind_MouseDown(object sender, MouseEventArgs e)
		{
            try
            {
                //el texto que hay en el control es editable.
                this.textBoxFind.Focus();
                if (this.textBoxFind.SelectionLength == 0)
                {
                    this.textBoxFind.SelectAll();
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
		}

    }
}
