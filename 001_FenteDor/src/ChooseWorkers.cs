using System.Windows.Forms;

namespace FenteDor
{
    /// <summary>
    /// Lists the workers of one department-printer row, each with a check box. When the window
    /// closes, workerCList holds the checked codes as ",c1,c2," ("," when none is checked) and
    /// indexControl the row it was opened for.
    /// </summary>
    public partial class ChooseWorkers : Form
    {
        public string workerCList = string.Empty;
        public int indexControl;

        public ChooseWorkers(PrintServerWS.Worker[] workerList, int index, string workIndexList)
        {
            InitializeComponent();
            indexControl = index;
            foreach (PrintServerWS.Worker worker in workerList)
                clbWorkers.Items.Add(worker, workIndexList.Contains("," + worker.C + ","));
        }

        private void ChooseWorkers_FormClosing(object sender, FormClosingEventArgs e)
        {
            workerCList = ",";
            foreach (PrintServerWS.Worker worker in clbWorkers.CheckedItems)
                workerCList += worker.C + ",";
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
