namespace FenteDor
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuNetworkConn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMac = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblLoginStatus = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPrintedDocuments = new System.Windows.Forms.Label();
            this.timerPrint = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNetworkConn,
            this.mnuExit});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(334, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // mnuNetworkConn
            // 
            this.mnuNetworkConn.Name = "mnuNetworkConn";
            this.mnuNetworkConn.Size = new System.Drawing.Size(90, 20);
            this.mnuNetworkConn.Text = "כרטיסי רשת";
            this.mnuNetworkConn.Click += new System.EventHandler(this.mnuNetworkConn_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(50, 20);
            this.mnuExit.Text = "יציאה";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(215, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "כתובת MAC:";
            // 
            // lblMac
            // 
            this.lblMac.Location = new System.Drawing.Point(12, 40);
            this.lblMac.Name = "lblMac";
            this.lblMac.Size = new System.Drawing.Size(190, 13);
            this.lblMac.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(215, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "מצב התחברות:";
            // 
            // lblLoginStatus
            // 
            this.lblLoginStatus.Location = new System.Drawing.Point(12, 65);
            this.lblLoginStatus.Name = "lblLoginStatus";
            this.lblLoginStatus.Size = new System.Drawing.Size(190, 13);
            this.lblLoginStatus.TabIndex = 4;
            this.lblLoginStatus.Text = "מתחבר...";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(215, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "מסמכים שהודפסו:";
            // 
            // lblPrintedDocuments
            // 
            this.lblPrintedDocuments.Location = new System.Drawing.Point(12, 90);
            this.lblPrintedDocuments.Name = "lblPrintedDocuments";
            this.lblPrintedDocuments.Size = new System.Drawing.Size(190, 13);
            this.lblPrintedDocuments.TabIndex = 6;
            this.lblPrintedDocuments.Text = "0";
            // 
            // timerPrint
            // 
            this.timerPrint.Interval = 3000;
            this.timerPrint.Tick += new System.EventHandler(this.timerPrint_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 120);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblMac);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblLoginStatus);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblPrintedDocuments);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "שרת הדפסות";
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        protected System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuNetworkConn;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblMac;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblLoginStatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblPrintedDocuments;
        private System.Windows.Forms.Timer timerPrint;
    }
}
