namespace FenteDor
{
    partial class frmMain_HalfFree
    {
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.mnuPrinters = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrinters});
            // 
            // mnuPrinters
            // 
            this.mnuPrinters.Name = "mnuPrinters";
            this.mnuPrinters.Size = new System.Drawing.Size(95, 20);
            this.mnuPrinters.Text = "הגדרת מדפסות";
            this.mnuPrinters.Click += new System.EventHandler(this.mnuPrinters_Click);
            // 
            // frmMain_HalfFree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 120);
            this.Name = "frmMain_HalfFree";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.ToolStripMenuItem mnuPrinters;
    }
}
