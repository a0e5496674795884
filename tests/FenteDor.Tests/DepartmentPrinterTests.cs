/*
 * Tests the department-printer screen frmDefaultPrinter_HalfFree and the worker chooser
 * ChooseWorkers. Each test runs a dialog through Station.WithWindows with a callback that receives
 * forms. The callback fills controls it finds by name, then presses a button or closes the form.
 * The results are checked in what config.LoadFromXML reads back, in
 * GlobalVars.config_Prm.printers, and in the controls of the screen when it is opened again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FenteDor.Classes;
using FenteDor.PrintServerWS;
using Xunit;

namespace FenteDor.Tests
{
    public class DepartmentPrinterTests
    {
        /// <summary>
        /// The row argument is a suffix on the control names. The worker list goes into the
        /// button's Tag, where the screen keeps it. narrow=true checks checkBox&lt;row&gt;, which
        /// comes back as PrinterType.Narrow, as row 2 of the first test shows.
        /// </summary>
        static void SetRow(Form screen, int row, int company, int snif, int store, string printer, bool narrow, string workers)
        {
            // Company first: it reloads the row's lists; branch and warehouse clear its workers.
            Station.Find<ComboBox>(screen, "cmbComp" + row).SelectedValue = company;
            Station.Find<ComboBox>(screen, "cmbSnif" + row).SelectedValue = snif;
            Station.Find<ComboBox>(screen, "cmbStore" + row).SelectedValue = store;
            Station.Find<ComboBox>(screen, "cmdPrintersList" + row).SelectedItem = printer;
            Station.Find<CheckBox>(screen, "checkBox" + row).Checked = narrow;
            Station.Find<Button>(screen, "BT_workerList" + row).Tag = workers;
        }

        [Fact]
        public void TheMenuOpensTheScreenWhoseOkSavesTheRowsUpToTheFirstIncompleteOne()
        {
            using (new Station("Office", "Wide", "Narrow"))
            {
                MainWindowTests.ResetStation("1742");
                PrintServerLib.GenericFunctions.TryLogIn(Station.Mac, "1742");
                frmMain_HalfFree main = new frmMain_HalfFree();
                string restored = null;

                // mnuPrinters_Click opens the department screen as a modal dialog. BeginInvoke
                // queues the row filling on that form's message loop, so it runs once the dialog
                // is showing. Any other form is closed.
                Station.WithWindows(() => main.MainMenuStrip.Items["mnuPrinters"].PerformClick(), form =>
                {
                    if (form is frmDefaultPrinter_HalfFree)
                        form.BeginInvoke((Action)(() =>
                        {
                            SetRow(form, 1, 1, 1, 1, "Wide", false, ",11,12,");
                            // Branch 0 and the worker list "," are both kept as given, and both
                            // match anything in frmMain_HalfFree.GetPrinter.
                            SetRow(form, 2, 1, 0, 2, "Narrow", true, ",");
                            // Warehouse 0 leaves row 3 incomplete. So the save stops after row 2,
                            // and row 4 is not saved even though it is filled.
                            SetRow(form, 3, 1, 1, 0, "Wide", false, "");
                            SetRow(form, 4, 1, 1, 1, "Office", false, "");
                            Station.Find<Button>(form, "btnSave").PerformClick();
                        }));
                    else
                        form.Close();
                    return true;
                });
                // Opened again, the screen shows the saved rows.
                frmDefaultPrinter_HalfFree again = new frmDefaultPrinter_HalfFree();
                Station.WithWindows(() => again.ShowDialog(), form =>
                {
                    if (form != again)
                        return false;
                    // Each row becomes "store,printer,checked,tag". Row 1 gives
                    // "1,Wide,False,,11,12," because its tag ",11,12," adds the extra commas.
                    restored = string.Join(" ", Enumerable.Range(1, 3).Select(row => string.Join(",",
                        Station.Find<ComboBox>(form, "cmbStore" + row).SelectedValue,
                        Station.Find<ComboBox>(form, "cmdPrintersList" + row).SelectedItem,
                        Station.Find<CheckBox>(form, "checkBox" + row).Checked,
                        Station.Find<Button>(form, "BT_workerList" + row).Tag)));
                    form.Close();
                    return true;
                });

                // The order is depIndex, Company, SnifCompany, StoreCompany, printerName,
                // printerType, workerList. depIndex equals the row number on the screen.
                var saved = config.LoadFromXML().printers.Select(p => new object[] { p.depIndex, p.Company, p.SnifCompany, p.StoreCompany, p.printerName, p.printerType, p.workerList });
                Assert.Equal(new[]
                {
                    new object[] { 1, 1, 1, 1, "Wide", PrinterType.Wide, ",11,12," },
                    new object[] { 2, 1, 0, 2, "Narrow", PrinterType.Narrow, "," }
                }, saved);
                // The in-memory list must hold the same two rows as the file, so OK updates both.
                Assert.Equal(2, GlobalVars.config_Prm.printers.Count);
                // StartsWith checks only rows 1 and 2, so whatever row 3 shows after reopening is
                // not asserted.
                Assert.StartsWith("1,Wide,False,,11,12, 2,Narrow,True,,", restored);
            }
        }

        [Fact]
        public void ARowSavedWithoutAWorkerListIsSavedAgainByOk()
        {
            using (new Station("Office", "Wide"))
            {
                MainWindowTests.ResetStation("1742");
                PrintServerLib.GenericFunctions.TryLogIn(Station.Mac, "1742");
                // This preset row has no workerList and the default printerType. It is what OK
                // must save again.
                GlobalVars.config_Prm.printers = new List<PrintDepartment> { new PrintDepartment { depIndex = 1, Company = 1, SnifCompany = 1, StoreCompany = 1, printerName = "Wide" } };
                frmDefaultPrinter_HalfFree screen = new frmDefaultPrinter_HalfFree();

                Station.WithWindows(() => screen.ShowDialog(), form =>
                {
                    if (form == screen)
                        form.BeginInvoke((Action)(() =>
                        {
                            // The finally block closes the form even if the click throws, so
                            // ShowDialog returns and the assertion still runs.
                            try { Station.Find<Button>(form, "btnSave").PerformClick(); }
                            finally { form.Close(); }
                        }));
                    else
                        form.Close();
                    return true;
                });

                // The concatenation turns a null workerList into an empty string, so "Wide:"
                // passes whether the saved list is null or empty.
                Assert.Equal(new[] { "Wide:" }, config.LoadFromXML().printers.Select(p => p.printerName + ":" + p.workerList));
            }
        }

        [Fact]
        public void ChooseWorkersChecksTheListedCodesAndReturnsTheCheckedOnes()
        {
            // Code 112 contains "12". The list ",12," must still check only worker 12, because the
            // commas bracket each code.
            Worker[] workers = { new Worker { C = 11, FullNm = "דנה" }, new Worker { C = 12, FullNm = "יוסי" }, new Worker { C = 112, FullNm = "רון" } };
            ChooseWorkers choose = new ChooseWorkers(workers, 4, ",12,");
            CheckedListBox list = Station.Find<CheckedListBox>(choose, "clbWorkers");
            string[] results = new string[2];

            Station.WithWindows(() => choose.ShowDialog(), form =>
            {
                if (form != choose)
                    return false;
                // Captured while the dialog is open. Only "12" may be checked, not 11 or 112.
                results[0] = string.Join(" ", list.CheckedItems.Cast<Worker>().Select(w => w.C));
                list.SetItemChecked(0, true);
                list.SetItemChecked(1, false);
                // These calls leave 11 and 112 checked, so closing gives ",11,112,".
                list.SetItemChecked(2, true);
                form.Close();
                return true;
            });
            // workerCList is read after ShowDialog returns, so it holds what the list looked like
            // when the form closed.
            results[1] = choose.workerCList;
            ChooseWorkers none = new ChooseWorkers(workers, 5, "");
            // Closed with nothing checked, the chooser gives ",", which
            // frmMain_HalfFree.GetPrinter treats as any worker.
            Station.WithWindows(() => none.ShowDialog(), form => { form.Close(); return true; });

            Assert.Equal(new[] { "12", ",11,112," }, results);
            // The 4 given to the constructor comes back unchanged in indexControl.
            Assert.Equal(4, choose.indexControl);
            Assert.Equal(",", none.workerCList);
        }
    }
}
