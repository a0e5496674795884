namespace FenteDor
{
    partial class ChooseWorkers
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
            this.clbWorkers = new System.Windows.Forms.CheckedListBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // clbWorkers
            // 
            this.clbWorkers.CheckOnClick = true;
            this.clbWorkers.DisplayMember = "FullNm";
            this.clbWorkers.FormattingEnabled = true;
            this.clbWorkers.Location = new System.Drawing.Point(12, 12);
            this.clbWorkers.Name = "clbWorkers";
            this.clbWorkers.Size = new System.Drawing.Size(260, 214);
            this.clbWorkers.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(12, 232);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(71, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "אישור";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ChooseWorkers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 267);
            this.Controls.Add(this.clbWorkers);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseWorkers";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "עובדים";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChooseWorkers_FormClosing);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.CheckedListBox clbWorkers;
        private System.Windows.Forms.Button btnOk;
    }
}
