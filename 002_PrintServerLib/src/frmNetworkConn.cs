using System.Windows.Forms;

namespace PrintServerLib
{
    public partial class frmNetworkConn : Form
    {
        private string _adapters = string.Empty;
        private string _tempMac = string.Empty;

        public frmNetworkConn(string adapters)
        {
            InitializeComponent();
            _adapters = adapters;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect; 
            fillGridData();
            
        }

        /// <summary>
        /// Expects alternating name^mac pairs. The loop takes two items per row, so
        /// "Intel^00-11-22-33-44-55" gives one row; an empty string or a part without its pair
        /// gives no row.
        /// </summary>
        private void fillGridData()
        {
            string[] adapters = _adapters.Split('^');

            for (int i = 0; i + 1 < adapters.Length; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                DataGridViewCell cell = new DataGridViewTextBoxCell();
                cell.Value = adapters[i++];
                
                row.Cells.Add(cell);
                cell = new DataGridViewTextBoxCell();
                cell.Value = adapters[i];
                row.Cells.Add(cell);
                dataGridView1.Rows.Add(row);
            }
        }

    }
}
