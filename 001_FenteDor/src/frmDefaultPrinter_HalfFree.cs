/*
 * Builds a dialog of 29 rows, each pairing a company, snif and store chosen from web-service lists
 * with an installed printer, a checkbox that sets the printer type and a button that holds a
 * worker list. Row 1 comes from the designer; rows 2 to 29 are created in the constructor and
 * named with their row number, and every handler finds a row's controls by that name in
 * splitContainer1.Panel1. Choosing a company fills and enables the row's snif and store combos and
 * clears its worker list, and changing snif or store clears that list too. Load fills rows from
 * GlobalVars.config_Prm.printers, and Save reads rows from 1 up to the first incomplete one,
 * writes them with SetDepartmentPrinters and reloads the config from XML. The worker button
 * queries the service and opens ChooseWorkers, whose closing writes the chosen list back into the
 * button's Tag.
 */
using PrintServerLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenteDor.Classes;

namespace FenteDor
{
    /// <summary>
    /// Default form for package without demand printing
    /// </summary>
    public class frmDefaultPrinter_HalfFree : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared tooltip; the only call on it in this form hides it when the pointer leaves a
        /// generated row checkbox.
        /// </summary>
        ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Row bound: the constructor runs it from 2 up to 30 while adding rows, so afterwards it
        /// is 30 and rows 1 to 29 exist; Load accepts depIndex up to this value and Save scans the
        /// rows below it.
        /// </summary>
        private int printerCounter = 30;
        #region designer
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so here only the base disposal does
            // work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for row 1 and the fixed header. The row-1 combos carry Tag "1" and
        /// BT_workerList1 has TabIndex 1, which the handlers use as the row number, and their
        /// positions are the template the constructor offsets for later rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDefaultPrinter_HalfFree));
            this.cmbStore1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdPrintersList1 = new System.Windows.Forms.ComboBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.BT_workerList1 = new System.Windows.Forms.Button();
            this.cmbComp1 = new System.Windows.Forms.ComboBox();
            this.cmbSnif1 = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pctLogo = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbStore1
            // 
            this.cmbStore1.FormattingEnabled = true;
            this.cmbStore1.Items.AddRange(new object[] {
            "",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cmbStore1.Location = new System.Drawing.Point(499, 6);
            this.cmbStore1.Name = "cmbStore1";
            this.cmbStore1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmbStore1.Size = new System.Drawing.Size(151, 21);
            this.cmbStore1.TabIndex = 18;
            this.cmbStore1.Tag = "1";
            this.cmbStore1.SelectedIndexChanged += new System.EventHandler(this.cmbStoreOrSnif_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(598, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 20);
            this.label4.TabIndex = 37;
            this.label4.Text = "מחסן:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(531, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(458, 20);
            this.label3.TabIndex = 34;
            this.label3.Text = "*טופס ההדפסה לפי ההגדרות במאפייני חברה בתוכנת \"selromex\"";
            // 
            // cmdPrintersList1
            // 
            this.cmdPrintersList1.FormattingEnabled = true;
            this.cmdPrintersList1.Location = new System.Drawing.Point(40, 4);
            this.cmdPrintersList1.Name = "cmdPrintersList1";
            this.cmdPrintersList1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPrintersList1.Size = new System.Drawing.Size(375, 21);
            this.cmdPrintersList1.TabIndex = 2;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitContainer1.Location = new System.Drawing.Point(0, 172);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.BT_workerList1);
            this.splitContainer1.Panel1.Controls.Add(this.cmbComp1);
            this.splitContainer1.Panel1.Controls.Add(this.cmbSnif1);
            this.splitContainer1.Panel1.Controls.Add(this.cmbStore1);
            this.splitContainer1.Panel1.Controls.Add(this.cmdPrintersList1);
            this.splitContainer1.Panel1.Controls.Add(this.checkBox1);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer1.Panel1MinSize = 15;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnSave);
            this.splitContainer1.Panel2.Controls.Add(this.btnCancel);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer1.Size = new System.Drawing.Size(1052, 383);
            this.splitContainer1.SplitterDistance = 338;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 36;
            // 
            // BT_workerList1
            // 
            this.BT_workerList1.BackColor = System.Drawing.Color.Gainsboro;
            this.BT_workerList1.Enabled = false;
            this.BT_workerList1.Location = new System.Drawing.Point(439, 3);
            this.BT_workerList1.Name = "BT_workerList1";
            this.BT_workerList1.Size = new System.Drawing.Size(35, 24);
            this.BT_workerList1.TabIndex = 1;
            this.BT_workerList1.Tag = 1;
            this.BT_workerList1.Text = "+";
            this.BT_workerList1.UseVisualStyleBackColor = false;
            this.BT_workerList1.Click += new System.EventHandler(this.BT_workerList_Click);
            // 
            // cmbComp1
            // 
            this.cmbComp1.FormattingEnabled = true;
            this.cmbComp1.Items.AddRange(new object[] {
            "",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cmbComp1.Location = new System.Drawing.Point(868, 7);
            this.cmbComp1.Name = "cmbComp1";
            this.cmbComp1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmbComp1.Size = new System.Drawing.Size(161, 21);
            this.cmbComp1.TabIndex = 18;
            this.cmbComp1.Tag = "1";
            this.cmbComp1.SelectedValueChanged += new System.EventHandler(this.cmbComp_Click);
            // 
            // cmbSnif1
            // 
            this.cmbSnif1.FormattingEnabled = true;
            this.cmbSnif1.Items.AddRange(new object[] {
            "",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cmbSnif1.Location = new System.Drawing.Point(680, 6);
            this.cmbSnif1.Name = "cmbSnif1";
            this.cmbSnif1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmbSnif1.Size = new System.Drawing.Size(161, 21);
            this.cmbSnif1.TabIndex = 18;
            this.cmbSnif1.Tag = "1";
            this.cmbSnif1.SelectedIndexChanged += new System.EventHandler(this.cmbStoreOrSnif_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 7);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 17;
            this.checkBox1.Tag = "";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(83, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(71, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "אישור";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(6, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(71, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "ביטול";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(354, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 32;
            this.label5.Text = "מדפסת:";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblInfo.Location = new System.Drawing.Point(829, 39);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(165, 20);
            this.lblInfo.TabIndex = 30;
            this.lblInfo.Text = "מדפסות ברירת מחדל";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(792, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 20);
            this.label6.TabIndex = 37;
            this.label6.Text = "סניף:";
            // 
            // pctLogo
            // 
            this.pctLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pctLogo.BackgroundImage")));
            this.pctLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pctLogo.InitialImage = null;
            this.pctLogo.Location = new System.Drawing.Point(8, 10);
            this.pctLogo.Name = "pctLogo";
            this.pctLogo.Size = new System.Drawing.Size(472, 49);
            this.pctLogo.TabIndex = 38;
            this.pctLogo.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(970, 131);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 20);
            this.label1.TabIndex = 37;
            this.label1.Text = "חברה:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(428, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 20);
            this.label2.TabIndex = 39;
            this.label2.Text = "עובדים:";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // frmDefaultPrinter_HalfFree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1052, 555);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pctLogo);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblInfo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDefaultPrinter_HalfFree";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "הגדרת מדפסות";
            this.Load += new System.EventHandler(this.frmDefaultPrinter_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Row-1 controls end in 1, so lookups such as "cmbStore" + 1 find them exactly as they
        /// find generated rows.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbStore1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmdPrintersList1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ComboBox cmbSnif1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.PictureBox pctLogo;
        private System.Windows.Forms.ComboBox cmbComp1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BT_workerList1;
        #endregion

        /// <summary>
        /// Constructor - Loads the printers list and the company list
        /// </summary>
        public frmDefaultPrinter_HalfFree()
        {
            // Must come first: the row loop below copies positions and sizes from the designer's
            // row-1 controls.
            InitializeComponent();

            // An empty LoginKod opens the login dialog modally, so it is finished before
            // GetCompanyList calls the service further down.
            if (string.IsNullOrEmpty(GlobalVars.config_Prm.LoginKod))
                new FrmLogin().ShowDialog();

            // Get printers list
            PrintServerLib.RegistryPrinter[] printers = PrintServerLib.RegistryPrinter.InstalledPrinters;
            // Printer names only. This one array is bound to every row's printer combo, and Save
            // stores SelectedItem, so the value saved is the name.
            object[] plistobj = printers.Select(plist => plist.Name).ToArray();

            int dist = 25;
            // Base offsets: each is a row-1 Y minus its height and a margin, so row n lands at
            // base + 25 * n. For the printer combo, 4 - 21 - 5 = -22, giving Y 28 for row 2 and 53
            // for row 3.
            int y = cmdPrintersList1.Location.Y - cmdPrintersList1.Size.Height - 5;
            cmdPrintersList1.DataSource = plistobj;
            int cy = checkBox1.Location.Y - checkBox1.Size.Height - 10;
            int sy = cmbStore1.Location.Y - cmbStore1.Size.Height - 5;
            // Used for both the generated company and snif combos; with Y 6 and height 21 it
            // equals the store base of -20.
            int syS = cmbStore1.Location.Y - cmbSnif1.Size.Height - 5;
            int ycomp = cmbComp1.Location.Y - cmbComp1.Size.Height - 5;
            int yWorkerList = BT_workerList1.Location.Y - BT_workerList1.Size.Height -5;

            // Store and snif bind to objects with a C value and FullNm text, and stay disabled
            // until cmbComp_Click sees a nonzero company.
            cmbStore1.ValueMember = "C";
            cmbStore1.DisplayMember = "FullNm";
            cmbStore1.Enabled = false;
            cmbSnif1.ValueMember = "C";
            cmbSnif1.DisplayMember = "FullNm";
            cmbSnif1.Enabled = false;
            // Fetched once: row 1 binds this array directly, and every other row gets its own
            // copy.
            var companyList = GetCompanyList();
            cmbComp1.ValueMember = "C";
            cmbComp1.DisplayMember = "FullNm";
            // cmbComp1 already has its designer handler and sits on the form, so this binding
            // fills row 1's snif and store lists for its first company.
            cmbComp1.DataSource = companyList;

            // Adding controls for multiple printers
            printerCounter = 2;
            // Builds rows 2 to 29, naming each control with the counter so the handlers can find
            // it by name plus row number.
            for (; printerCounter < 30; printerCounter++)
            {
                ComboBox cmbPrintersList = new ComboBox();
                cmbPrintersList.FormattingEnabled = true;
                cmbPrintersList.Location = new System.Drawing.Point(cmdPrintersList1.Location.X, y + (dist * printerCounter));
                cmbPrintersList.Name = "cmdPrintersList" + printerCounter;
                cmbPrintersList.RightToLeft = System.Windows.Forms.RightToLeft.No;
                cmbPrintersList.Size = new System.Drawing.Size(cmdPrintersList1.Size.Width, cmdPrintersList1.Size.Height);
                cmbPrintersList.TabIndex = 2;
                this.splitContainer1.Panel1.Controls.Add(cmbPrintersList);
                // Every row shares plistobj, and one BindingContext would keep a single position
                // for it, so without its own context each selection would move every row's
                // printer.
                cmbPrintersList.BindingContext = new BindingContext();
                cmbPrintersList.DataSource = plistobj;

                CheckBox chb = new CheckBox();
                chb.AutoSize = true;
                chb.Location = new System.Drawing.Point(checkBox1.Location.X, cy + (dist * printerCounter));
                chb.Name = "checkBox" + printerCounter;
                chb.Size = new System.Drawing.Size(checkBox1.Size.Width, checkBox1.Size.Height);
                chb.TabIndex = 3;
                chb.Tag = "";
                chb.UseVisualStyleBackColor = true;
                // Only generated checkboxes get these mouse handlers; the designer checkbox has
                // none.
                chb.MouseLeave += new System.EventHandler(this.checkBox1_MouseLeave);
                chb.MouseMove += new System.Windows.Forms.MouseEventHandler(this.checkBox1_MouseMove);
                this.splitContainer1.Panel1.Controls.Add(chb);

                Button btn = new Button();
                btn.Location = new System.Drawing.Point(BT_workerList1.Location.X, yWorkerList + (dist * printerCounter));
                btn.Name = "BT_workerList" + printerCounter;
                btn.Size = new System.Drawing.Size(BT_workerList1.Size.Width, BT_workerList1.Size.Height);
                // TabIndex carries the row number: BT_workerList_Click reads it as the index, and
                // the designer button's TabIndex 1 matches row 1.
                btn.TabIndex = printerCounter;
                // Tag holds the row's worker list string, empty until Load or ChooseWorkers sets
                // it.
                btn.Tag = "";
                btn.Text = "+";
                btn.UseVisualStyleBackColor = true;
                // Stays disabled until a nonzero company is picked or Load applies a saved row.
                btn.Enabled = false;
                btn.Click += new System.EventHandler(this.BT_workerList_Click);
                btn.BackColor = Color.Gainsboro;
                this.splitContainer1.Panel1.Controls.Add(btn);

                ComboBox cmbComp = new ComboBox();
                cmbComp.FormattingEnabled = true;
                cmbComp.Location = new System.Drawing.Point(cmbComp1.Location.X, syS + (dist * printerCounter));
                cmbComp.Name = "cmbComp" + printerCounter;
                cmbComp.Size = new System.Drawing.Size(cmbComp1.Size.Width, cmbComp1.Size.Height);
                cmbComp.TabIndex = 18;
                cmbComp.RightToLeft = RightToLeft.Yes;
                cmbComp.Items.AddRange(new object[] { "", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
                cmbComp.ValueMember = "C";
                cmbComp.DisplayMember = "FullNm";
                // A separate list per row gives each combo its own position, so rows pick
                // companies independently. The combo is not on the form yet, so it gets its own
                // BindingContext for the binding to fill it now (Mono fills it no later).
                cmbComp.BindingContext = new BindingContext();
                cmbComp.DataSource = companyList.ToList();
                // Handlers read the row number from Tag. It is set before the handler is attached,
                // and binding happens before that too, so binding fires no row handler here; the
                // handler runs for the row's first company once its combos are on the form.
                cmbComp.Tag = printerCounter;
                cmbComp.SelectedValueChanged += cmbComp_Click;
                this.splitContainer1.Panel1.Controls.Add(cmbComp);

                ComboBox cmbStore = new ComboBox();
                cmbStore.FormattingEnabled = true;
                cmbStore.Location = new System.Drawing.Point(cmbStore1.Location.X, sy + (dist * printerCounter));
                cmbStore.Name = "cmbStore" + printerCounter.ToString();
                cmbStore.Size = new System.Drawing.Size(cmbStore1.Size.Width, cmbStore1.Size.Height);
                cmbStore.TabIndex = 18;
                cmbStore.RightToLeft = RightToLeft.Yes;
                cmbStore.Items.AddRange(new object[] { "", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
                cmbStore.ValueMember = "C";
                cmbStore.DisplayMember = "FullNm";
                // No DataSource yet: cmbComp_Click binds the store and snif combos to the service
                // lists for the row's company.
                cmbStore.Enabled = false;
                // Row number read by cmbStoreOrSnif_Click.
                cmbStore.Tag = printerCounter;
                cmbStore.SelectedValueChanged += cmbStoreOrSnif_Click;
                this.splitContainer1.Panel1.Controls.Add(cmbStore);

                ComboBox cmbSnif = new ComboBox();
                cmbSnif.FormattingEnabled = true;
                cmbSnif.Location = new System.Drawing.Point(cmbSnif1.Location.X, syS + (dist * printerCounter));
                cmbSnif.Name = "cmbSnif" + printerCounter.ToString();
                cmbSnif.Size = new System.Drawing.Size(cmbSnif1.Size.Width, cmbSnif1.Size.Height);
                cmbSnif.TabIndex = 18;
                cmbSnif.RightToLeft = RightToLeft.Yes;
                cmbSnif.Items.AddRange(new object[] { "", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
                cmbSnif.ValueMember = "C";
                cmbSnif.DisplayMember = "FullNm";
                cmbSnif.Tag = printerCounter;
                cmbSnif.SelectedValueChanged += cmbStoreOrSnif_Click;
                cmbSnif.Enabled = false;
                this.splitContainer1.Panel1.Controls.Add(cmbSnif);
                // As binding does for row 1: the lists of the company the row starts on.
                cmbComp_Click(cmbComp, EventArgs.Empty);
            }
            // Runs after all rows exist. Row 1's checkbox starts from SwPrintMadbeka, and Load,
            // which runs later, overrides it when the config holds an entry with depIndex 1.
            this.checkBox1.Checked = GlobalVars.SwPrintMadbeka;
        }

        /// <summary>
        /// When form loads set printers, service, store, user to view from load configuration
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDefaultPrinter_Load(object sender, EventArgs e)
        {
            // Each saved entry is applied to the row named by its depIndex; the null checks skip
            // entries whose row has no controls, such as depIndex 0 or 30.
            if (GlobalVars.config_Prm != null && GlobalVars.config_Prm.printers != null)
            {
                Control cntrol;
                foreach (PrintDepartment printer in GlobalVars.config_Prm.printers)
                {
                    // Same as depIndex <= printerCounter, which is 30 after the constructor.
                    if (!(this.printerCounter < printer.depIndex))
                    {
                        // Company goes first: its handler rebinds the row's snif and store lists,
                        // which must exist before their saved values can be selected.
                        cntrol = splitContainer1.Panel1.Controls["cmbComp" + printer.depIndex];
                        if (cntrol != null)
                            ((ComboBox)cntrol).SelectedValue = printer.Company;
                        cntrol = splitContainer1.Panel1.Controls["cmbStore" + printer.depIndex];
                        if (cntrol != null)
                            ((ComboBox)cntrol).SelectedValue = printer.StoreCompany;
                        cntrol = splitContainer1.Panel1.Controls["cmbSnif" + printer.depIndex];
                        if (cntrol != null)
                            ((ComboBox)cntrol).SelectedValue = printer.SnifCompany;
                        cntrol = splitContainer1.Panel1.Controls["cmdPrintersList" + printer.depIndex];
                        if (cntrol != null)
                            ((ComboBox)cntrol).SelectedItem = printer.printerName;
                        cntrol = splitContainer1.Panel1.Controls["checkBox" + printer.depIndex];
                        if (cntrol != null)
                            ((CheckBox)cntrol).Checked = printer.printerType == PrinterType.Narrow;
                        //worker
                        cntrol = splitContainer1.Panel1.Controls["BT_workerList" + printer.depIndex];
                        // The worker button is set last because the company, store and snif
                        // handlers each clear its Tag; setting it earlier would be wiped.
                        if (cntrol != null)
                        {
                            // A row saved without a worker list has none.
                            ((Button)cntrol).Tag = printer.workerList ?? "";
                            ((Button)cntrol).Enabled = true;
                            // Yellow marks a real list; blank or a lone comma counts as none, the
                            // same test frm_worker_FormClosing uses.
                            if (printer.workerList != null && (printer.workerList.Trim() != ",") && (printer.workerList.Trim() != ""))
                                ((Button)cntrol).BackColor = Color.FromArgb(255, 255, 128);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a company change in any row. The row comes from Tag only when a value is
        /// selected; otherwise index stays 0, no control name ends in 0, and nothing changes. A
        /// value that fails to parse or parses to 0 disables snif, store and the worker button; any
        /// other value fetches fresh snif and store lists.
        /// </summary>
        private void cmbComp_Click(object sender, EventArgs e)
        {
            int compVal = 0;
            int index = 0;// номер строки с конфой
            if (((ComboBox)sender).SelectedValue != null)
            {
                int.TryParse(((ComboBox)sender).SelectedValue.ToString(), out compVal);
                int.TryParse(((ComboBox)sender).Tag.ToString(), out index);
            }
            //Snif
            Control cntrol = splitContainer1.Panel1.Controls["cmbSnif" + index];
            if (cntrol != null)
            {
                if (compVal != 0)
                {
                    ((ComboBox)cntrol).Enabled = true;
                    ((ComboBox)cntrol).DataSource = GetSnifList(compVal);
                }
                else ((ComboBox)cntrol).Enabled = false;
            }
            //Store
            cntrol = splitContainer1.Panel1.Controls["cmbStore" + index];
            if (cntrol != null)
            {
                if (compVal != 0)
                {
                    ((ComboBox)cntrol).Enabled = true;
                    ((ComboBox)cntrol).DataSource = GetStoreList(compVal);
                }
                else ((ComboBox)cntrol).Enabled = false;
            }
            //worker
            cntrol = splitContainer1.Panel1.Controls["BT_workerList" + index];
            if (cntrol != null)
            {
                ((Button)cntrol).Tag = "";
                ((Button)cntrol).BackColor = Color.Gainsboro;
                if (compVal != 0)
                {
                    ((Button)cntrol).Enabled = true;
                }
                else ((Button)cntrol).Enabled = false;
            }
        }
        /// <summary>
        /// Shared by the store and snif combos of every row; row 1 raises it on
        /// SelectedIndexChanged, the others on SelectedValueChanged. It clears the worker list but
        /// leaves the button enabled, and a null SelectedValue leaves index 0, which matches no
        /// button.
        /// </summary>
        private void cmbStoreOrSnif_Click(object sender, EventArgs e)
        {
            int index = 0;// номер строки с конфой
            if (((ComboBox)sender).SelectedValue != null)
            {
                int.TryParse(((ComboBox)sender).Tag.ToString(), out index);
            }
            //worker
            Control cntrol = splitContainer1.Panel1.Controls["BT_workerList" + index];
            if (cntrol != null)
            {
                ((Button)cntrol).Tag = "";
                ((Button)cntrol).BackColor = Color.Gainsboro;
            }
        }
        /// <summary>
        /// Hides the tooltip for the whole form.
        /// </summary>
        private void checkBox1_MouseLeave(object sender, EventArgs e)
        {
            toolTip.Hide(this);
        }

        /// <summary>
        /// Update department printers in config, on success reload the global configuration, then close the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Rows are read in order from 1, and the first one getCurrentDepartmentObject rejects
            // ends the scan. Example: rows 1 and 2 complete, row 3 without a store, row 4
            // complete: only rows 1 and 2 are passed on.
            List<PrintDepartment> printers = new List<PrintDepartment>();

            // Check the rows until the first incomplete one
            for (int i = 1; i < printerCounter; i++)
            {
                PrintDepartment p = getCurrentDepartmentObject(i);
                if (p != null)
                    printers.Add(p);
                else
                    i = printerCounter;
            }
            // If row 1 is incomplete, the list passed here is empty.
            if (GlobalVars.config_Prm.SetDepartmentPrinters(printers))
            {
                // The global config is replaced from XML only when the save reports success.
                GlobalVars.config_Prm = FenteDor.Classes.config.LoadFromXML();
                MessageBox.Show("נתונים נשמרו בהצלחה");
            }
            else
            {
                MessageBox.Show("תקלה בשמירת נתונים");
            }
            // Closes after either message.
            this.Close();
        }

        private void checkBox1_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Get Store List command
        /// </summary>
        private PrintServerWS.StoreCompany[] GetStoreList(int Comp)
        {
            // Stores for the given company. Each call makes its own proxy with a Timeout of 10000
            // and takes Lk, Odbc and SwSQL from the first GlobalVars_L entry; nothing here catches
            // a failed call, so it reaches the caller.
            PrintServerWS.MainWs wsprint = new PrintServerWS.MainWs();
            PrintServerWS.SnifStoreRequestParam par = new PrintServerWS.SnifStoreRequestParam()
            {
                Lk = PrintServerLib.GlobalVars.GlobalVars_L[0].Lk,
                Company = Comp,
                Odbc = PrintServerLib.GlobalVars.GlobalVars_L[0].Odbc,
                SwSQL = PrintServerLib.GlobalVars.GlobalVars_L[0].SwSQL
            };
            wsprint.Timeout = 10000;
            return wsprint.GetStoreList(par);
        }

        /// <summary>
        /// Get Company List command
        /// </summary>
        private PrintServerWS.Company[] GetCompanyList()
        {
            // Unlike the store and snif lookups, the company sent is the one in GlobalVars_L[0],
            // not a row's choice; only the constructor calls this.
            PrintServerWS.MainWs wsprint = new PrintServerWS.MainWs();
            PrintServerWS.SnifStoreRequestParam par = new PrintServerWS.SnifStoreRequestParam()
            {
                Lk = PrintServerLib.GlobalVars.GlobalVars_L[0].Lk,
                Company = PrintServerLib.GlobalVars.GlobalVars_L[0].Company,
                Odbc = PrintServerLib.GlobalVars.GlobalVars_L[0].Odbc,
                SwSQL = PrintServerLib.GlobalVars.GlobalVars_L[0].SwSQL
            };
            wsprint.Timeout = 10000;
            return wsprint.GetCompanyList(par);
        }

        /// <summary>
        /// Get Snif List command
        /// </summary>
        private PrintServerWS.SnifCompany[] GetSnifList(int Comp)
        {
            // Same request as GetStoreList; only the service method differs.
            PrintServerWS.MainWs wsprint = new PrintServerWS.MainWs();
            PrintServerWS.SnifStoreRequestParam par = new PrintServerWS.SnifStoreRequestParam()
            {
                Lk = PrintServerLib.GlobalVars.GlobalVars_L[0].Lk,
                Company = Comp,
                Odbc = PrintServerLib.GlobalVars.GlobalVars_L[0].Odbc,
                SwSQL = PrintServerLib.GlobalVars.GlobalVars_L[0].SwSQL
            };
            wsprint.Timeout = 10000;
            return wsprint.GetSnifList(par);
        }


        /// <summary>
        /// Get current department object
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private PrintDepartment getCurrentDepartmentObject(int index)
        {
            //Comp
            Control cntrol = splitContainer1.Panel1.Controls["cmbComp" + index];
            // A row counts as complete only with a selected company, a store other than 0 and a
            // nonempty printer; any miss returns null, which ends Save's scan. Snif is optional
            // and stays 0 when none is selected.
            if (cntrol == null)
                return null;
            if (((ComboBox)cntrol).SelectedItem == null)
                return null;
            int comp = int.Parse(((ComboBox)cntrol).SelectedValue.ToString());
            //Snif
            cntrol = splitContainer1.Panel1.Controls["cmbSnif" + index];
            if (cntrol == null)
                return null;
            int snif = 0;
            if (((ComboBox)cntrol).SelectedItem != null)
                snif = int.Parse(((ComboBox)cntrol).SelectedValue.ToString());
            //Store
            cntrol = splitContainer1.Panel1.Controls["cmbStore" + index];
            if (cntrol == null)
                return null;
            if (((ComboBox)cntrol).SelectedItem == null)
                return null;
            int store = int.Parse(((ComboBox)cntrol).SelectedValue.ToString());
            // Store 0 counts as unset, unlike snif, which may stay 0.
            if (store == 0)
                return null;
            //Printer
            cntrol = splitContainer1.Panel1.Controls["cmdPrintersList" + index];
            if (cntrol == null)
                return null;
            if (((ComboBox)cntrol).SelectedItem == null)
                return null;
            string printer = ((ComboBox)cntrol).SelectedItem.ToString();
            if (string.IsNullOrEmpty(printer))
                return null;
            //Printer_type
            cntrol = splitContainer1.Panel1.Controls["checkBox" + index];
            if (cntrol == null)
                return null;
            // Checked becomes 1 and unchecked 0, cast to PrinterType below; Load maps the type
            // back by comparing with Narrow.
            int pType = Convert.ToInt32(((CheckBox)cntrol).Checked);
            string workerString = "";
            //workerList
            cntrol = splitContainer1.Panel1.Controls["BT_workerList" + index];
            // A missing worker button leaves the list empty instead of rejecting the row.
            if (cntrol != null)
            {
                workerString = ((Button)cntrol).Tag.ToString();
            }
            return new PrintDepartment()
            {
                depIndex = index,
                printerName = printer,
                printerType = (PrinterType)pType,
                StoreCompany = store,
                SnifCompany = snif,
                Company = comp,
                workerList = workerString 
            };
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The row comes from the button's TabIndex, since its Tag holds the worker list. The row's
        /// company, snif and store go to GetWorkers, and the result, the row number and the current
        /// list go to ChooseWorkers.
        /// </summary>
        private void BT_workerList_Click(object sender, EventArgs e)
        {
            Control cntrol;
            int index = -1;
            int company = 0;
            int store = 0;
            int snif = 0;
            index = ((Button)sender).TabIndex;
            //Comp 
            cntrol = splitContainer1.Panel1.Controls["cmbComp" + index];
            if (cntrol != null)
            {
                int.TryParse(((ComboBox)cntrol).SelectedValue.ToString(), out company);
            }
            //Snif
            cntrol = splitContainer1.Panel1.Controls["cmbSnif" + index];
            if (cntrol != null && ((ComboBox)cntrol).SelectedValue != null)
            {
                int.TryParse(((ComboBox)cntrol).SelectedValue.ToString(), out snif);
            }
            //Store
            cntrol = splitContainer1.Panel1.Controls["cmbStore" + index];
            if (cntrol != null && ((ComboBox)cntrol).SelectedValue != null)
            {
                int.TryParse(((ComboBox)cntrol).SelectedValue.ToString(), out store);
            }

            cntrol = splitContainer1.Panel1.Controls["BT_workerList" + index];
            string workIndexList = "";
            if (cntrol != null)
            {
                workIndexList = ((Button)cntrol).Tag.ToString();
            }
            PrintServerWS.MainWs wsprint = new PrintServerWS.MainWs();
            PrintServerWS.SnifStoreRequestParam par = new PrintServerWS.SnifStoreRequestParam()
            {
                Lk = PrintServerLib.GlobalVars.GlobalVars_L[0].Lk,
                Company = company,
                Snif = snif,
                Store = store,
                Odbc = PrintServerLib.GlobalVars.GlobalVars_L[0].Odbc,
                SwSQL = PrintServerLib.GlobalVars.GlobalVars_L[0].SwSQL
            };
            wsprint.Timeout = 10000;
            PrintServerWS.Worker[] workerList = wsprint.GetWorkers(par);

            // Окно настроек привязки работника к принтеру
            ChooseWorkers frm_worker = new ChooseWorkers(workerList, index, workIndexList );
            frm_worker.FormClosing += new FormClosingEventHandler(frm_worker_FormClosing);
            // Show is not modal, so this form stays usable; the result comes back only through the
            // FormClosing handler, which finds the button by the row number the dialog returns.
            frm_worker.Show();
        }

        /// <summary>
        /// Copies the dialog's workerCList into the row button's Tag, where Save reads it, and
        /// highlights the button unless the list is blank or only a comma. There is no CloseReason
        /// check, so this runs however the dialog is closed.
        /// </summary>
        private void frm_worker_FormClosing(object sender, FormClosingEventArgs e)
        {
            ChooseWorkers frm = sender as ChooseWorkers;
            string indexList1 = frm.workerCList;
            int indexControl = frm.indexControl;//Индекс принтера

            Control cntrol = splitContainer1.Panel1.Controls["BT_workerList" + indexControl];
            cntrol.Tag = indexList1;// отправка сформированного списка в кнопку
            if (indexList1.Trim() != "" && indexList1.Trim() != ",")// подсветка кнопки Работники если выбраны сотрудники
            {
                ((Button)cntrol).BackColor = Color.FromArgb(255, 255, 128);
            }
            else
            {
                ((Button)cntrol).BackColor = Color.Gainsboro;
            }
        }

        /// <summary>
        /// Closes without saving; row edits are written nowhere.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
