using System.ComponentModel;


namespace PrintServerLib
{
    partial class frmNetworkConn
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
/// <summary/>
private void InitializeComponent()
{
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNetworkConn));
this.dataGridView1 = new System.Windows.Forms.DataGridView();
this.columnAdapter = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.columnMac = new System.Windows.Forms.DataGridViewTextBoxColumn();
((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
this.SuspendLayout();
// 
// dataGridView1
// 
this.dataGridView1.AllowUserToAddRows = false;
this.dataGridView1.AllowUserToDeleteRows = false;
this.dataGridView1.AllowUserToResizeColumns = false;
this.dataGridView1.AllowUserToResizeRows = false;
this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
this.columnAdapter,
this.columnMac});
this.dataGridView1.Location = new System.Drawing.Point(-1, -1);
this.dataGridView1.MultiSelect = false;
this.dataGridView1.Name = "dataGridView1";
this.dataGridView1.ReadOnly = true;
this.dataGridView1.Size = new System.Drawing.Size(573, 150);
this.dataGridView1.TabIndex = 0;
// 
// columnAdapter
// 
this.columnAdapter.HeaderText = "שם כרטיס";
this.columnAdapter.Name = "columnAdapter";
this.columnAdapter.ReadOnly = true;
this.columnAdapter.Width = 430;
// 
// columnMac
// 
this.columnMac.HeaderText = "כתובת";
this.columnMac.Name = "columnMac";
this.columnMac.ReadOnly = true;
// 
// frmNetworkConn
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size(571, 150);
this.Controls.Add(this.dataGridView1);
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
this.MaximizeBox = false;
this.MinimizeBox = false;
this.Name = "frmNetworkConn";
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
this.Text = "כרטיס תקשורת";
((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
this.ResumeLayout(false);
}
#endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnMac;
    }
}
