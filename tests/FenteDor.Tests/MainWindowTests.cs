/*
 * Drives the station's main window end to end against the print server that Station starts.
 * RunMain runs a message loop through Station.WithWindows, closes the modal dialogs that open on
 * the way and waits for the main window's login label to settle before returning its text.
 * GlobalVars holds static settings that carry over between tests, so each test resets them with
 * ResetStation, or with Config.xml and Program.Main, before it opens a window. The tests cover the
 * startup switches and config, login by this PC's MAC, the login dialog, the debug window, the
 * menu, and one poll of the print queue that either succeeds or fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using FenteDor.Classes;
using FenteDor.PrintServerWS;
using PrintServerLib;
using PrintServerLib.Printing;
using Xunit;

namespace FenteDor.Tests
{
    public class MainWindowTests
    {
        /// <summary>The kind of main window that RunMain saw.</summary>
        internal static Type MainType;

        /// <summary>
        /// Runs the main window until its login is over, closing the dialogs that open on the way
        /// (handed to dialog first); returns the login status it shows.
        /// </summary>
        internal static string RunMain(Action run, Action<Form> dialog = null)
        {
            // Stays null if no main window is ever seen, and RunMain then returns null.
            string status = null;
            // A handler result of true marks the window as dealt with. A result of false makes
            // WithWindows offer the window again on a later 200 ms tick.
            Station.WithWindows(run, form =>
            {
                if (!(form is frmMain))
                {
                    // Non-modal windows other than the main window are marked done and left open.
                    if (!form.Modal)
                        return true;
                    // The caller sees the dialog first, so it can read or fill in its controls
                    // before the dialog is closed.
                    dialog?.Invoke(form);
                    form.Close();
                    return true;
                }
                // Records the runtime type, so a subclass such as frmMain_HalfFree can be told
                // apart from frmMain.
                MainType = form.GetType();
                status = Station.Find<Label>(form, "lblLoginStatus").Text;
                // While the label still shows the compared text, or any modal window is visible,
                // the main window is retried on a later tick. The label is read before this check,
                // so a later tick reads it again.
                if (status == "מתחבר..." || Application.OpenForms.Cast<Form>().Any(f => f.Modal && f.Visible))
                    return false;
                // Closing the main window ends the message loop that run started, which lets
                // WithWindows and RunMain return.
                form.Close();
                return true;
            });
            return status;
        }

        internal static void ResetStation(string loginKod)
        {
            // A new config with only LoginKod set replaces any config an earlier test or
            // Config.xml left behind.
            GlobalVars.config_Prm = new config { LoginKod = loginKod };
            GlobalVars.Arg_PrintDocuments = false;
            GlobalVars.Arg_ShowDebugWindow = false;
            PrintServerLib.GlobalVars.SwWriteBebug = false;
            GlobalVars.SwPrintByArea = GlobalVars.SwPrintBox = GlobalVars.SwPrintMadbeka = GlobalVars.SwPrintByMac = false;
            GlobalVars.LikutStickerPrinter = GlobalVars.RemoteStoragePrinter = null;
            // With Station("Office", ...) this gives Office, which the startup test asserts.
            GlobalVars.SystemDefaultPrinter = PrinterUtils.getSystemDefaultPrinter();
        }

        [Fact]
        public void StartReadsSwitchesAndConfigResolvesPrintersAndOpensHalfFreeFor1742()
        {
            using (new Station("Office", "Pickup", "Box1", "Box2"))
            {
                // Config.xml is written into the current directory, which Spool has set to a fresh
                // temp folder, so Program.Main reads it.
                File.WriteAllText("Config.xml", "<config><LoginKod>1742</LoginKod><SwPrintMadbeka>true</SwPrintMadbeka>"
                    + "<Likut_StickerPrinter>Pickup</Likut_StickerPrinter><boxPrinters><string>Box1</string><string>Box2</string>"
                    + "</boxPrinters><SwPrintBoxes>true</SwPrintBoxes></config>");
                // Set to true beforehand, so the false asserted below shows that startup overwrote
                // it.
                GlobalVars.Arg_PrintDocuments = true;
                // Main is a non-public static method, so it can only be reached by reflection.
                MethodInfo main = typeof(GlobalVars).Assembly.GetType("FenteDor.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

                string status = RunMain(() => main.Invoke(null, new object[] { new[] { "-p", "-i" } }));

                Assert.Equal("מחובר", status);
                // Login code 1742 leads to the half-free main window.
                Assert.Equal(typeof(frmMain_HalfFree), MainType);
                Assert.False(GlobalVars.Arg_PrintDocuments);
                Assert.Equal("1742", GlobalVars.config_Prm.LoginKod);
                Assert.Equal("Office", GlobalVars.SystemDefaultPrinter["Name"]);
                Assert.Equal("Pickup", GlobalVars.LikutStickerPrinter["Name"]);
                Assert.Equal(new object[] { "Box1", "Box2" }, GlobalVars.boxPrinters.Select(p => p["Name"]));
                Assert.Equal(Station.Mac, GlobalVars.MacAddress);
                // Exactly one login entry, with Lk 1, matching the Station.Data row whose LoginKod
                // is 1742.
                Assert.Equal(1, PrintServerLib.GlobalVars.GlobalVars_L.Single().Lk);
            }
        }

        /// <summary>
        /// There are three cases: the matching code gives the connected text, code 555 is refused
        /// and the network cards dialog shows this PC's MAC, and a stopped server gives the server
        /// error text.
        /// </summary>
        [Theory]
        [InlineData("1742", true, "מחובר", false)]
        [InlineData("555", true, "כרטיס הרשת אינו רשום", true)]
        [InlineData("1742", false, "שגיאת שרת", false)]
        public void LoginByThisPcsMacShowsTheResultAndOpensTheCardsWhenRefused(string loginKod, bool serverUp, string expected, bool cardsShown)
        {
            using (Station station = new Station("Office"))
            {
                ResetStation(loginKod);
                // An earlier login of this PC counts for nothing now.
                GenericFunctions.TryLogIn(Station.Mac, "1742");
                if (!serverUp)
                    station.Server.Stop();
                List<string> cards = new List<string>();

                // The dialog callback collects column 1 of every row in the dialog's grid. That
                // column is where the test looks for this PC's MAC.
                string status = RunMain(() => Application.Run(new frmMain()), dialog =>
                    cards.AddRange(Station.Find<DataGridView>(dialog, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value)));

                Assert.Equal(expected, status);
                Assert.Equal(Station.Mac, GlobalVars.MacAddress);
                // The MAC appears among the collected cards only when the login was refused.
                Assert.Equal(cardsShown, cards.Contains(Station.Mac));
            }
        }

        [Fact]
        public void WithoutALoginCodeTheLoginWindowAsksUntilACodeIsAccepted()
        {
            using (new Station("Office"))
            {
                ResetStation("");
                // The remembered code is cleared along with the config's code, so the main window
                // has to open the login dialog.
                GlobalVars.Lk_LoginKod = "";
                List<string> messages = new List<string>();

                string status = RunMain(() => Application.Run(new frmMain()), login =>
                {
                    // The codes are tried in order: a blank code, a wrong code, then 1742. The
                    // first two leave the dialog open with a message, and the third closes it.
                    foreach (string code in new[] { " ", "999", "1742" })
                    {
                        Station.Find<TextBox>(login, "txtLoginKod").Text = code;
                        Station.Find<Button>(login, "btnOk").PerformClick();
                        // After a click, a dialog that is still visible means the code was
                        // refused, so its message is recorded; otherwise "closed" is recorded.
                        messages.Add(login.Visible ? Station.Find<Label>(login, "lblMessage").Text : "closed");
                    }
                });

                Assert.Equal(new[] { "יש להזין קוד כניסה", "קוד כניסה שגוי", "closed" }, messages);
                Assert.Equal("מחובר", status);
                Assert.Equal("1742", GlobalVars.Lk_LoginKod);
                Assert.Equal(1, PrintServerLib.GlobalVars.GlobalVars_L.Single().Lk);
            }
        }

        [Fact]
        public void TheDebugSwitchShowsEveryLogLineInTheDebugWindowAndFile()
        {
            using (new Station("Office"))
            {
                ResetStation("1742");
                GlobalVars.Arg_ShowDebugWindow = true;

                RunMain(() => Application.Run(new frmMain()));
                // The debug window stays open after RunMain returns, so its text is read here.
                frmDebug debug = frmDebug.Instance;
                // The text is captured before Close, because the window is closed next.
                string shown = debug.Controls.OfType<RichTextBox>().Single().Text;
                debug.Close();
                // A worker thread that took the window before it closed logs to it after.
                Task.Run(() => debug.addLogText("late")).Wait();
                // The static debug switch is turned off again, so later tests do not keep writing
                // debug lines.
                PrintServerLib.GlobalVars.SwWriteBebug = false;

                Assert.Contains("login " + Station.Mac + ": LoginOk", shown);
                // The log file is named Debug_ followed by today's date as ddMMyyyy, and lies in
                // Spool's temp working directory.
                Assert.Contains("login " + Station.Mac + ": LoginOk", File.ReadAllText("Debug_" + DateTime.Today.ToString("ddMMyyyy") + ".txt"));
            }
        }

        [Fact]
        public void TheMenuOpensTheNetworkCards()
        {
            using (new Station("Office"))
            {
                ResetStation("1742");
                frmMain main = new frmMain();
                Form opened = null;

                // The menu click opens its window modally. That runs the message loop WithWindows
                // needs, and the handler records and closes the first window shown.
                Station.WithWindows(() => main.MainMenuStrip.Items["mnuNetworkConn"].PerformClick(), form =>
                {
                    opened = form;
                    form.Close();
                    return true;
                });

                Assert.IsType<frmNetworkConn>(opened);
                // A PC without a network card's address has no rows.
                Assert.Empty(Station.Find<DataGridView>(new frmNetworkConn(""), "dataGridView1").Rows);
            }
        }

        [Fact]
        public void OnePollPrintsTheNextDocumentOnItsPrinterLogsItAndRemovesItFromTheQueue()
        {
            using (Station station = new Station("Office", "Wide"))
            {
                ResetStation("1742");
                // Area 4 is mapped to Wide. Document 5001 in Station.Data has Area 4, so with
                // SwPrintByArea on it is routed to Wide.
                GlobalVars.config_Prm.printersByArea = new List<PrintArea> { new PrintArea { areaC = 4, docPrinterName = "Wide" } };
                GlobalVars.docPrintersByArea = new List<ManagementObject> { PrinterUtils.getPrinterObject("Wide") };
                GlobalVars.SwPrintByArea = true;
                GenericFunctions.TryLogIn(Station.Mac, "1742");
                int printed = GlobalVars.PrintedDocuments;

                new frmMain().PrintNextDocument();

                // The first job in Wide's spool folder (1.prn) is not empty.
                Assert.True(station.Spool.Job("Wide", 1).Length > 0);
                // The spool's default file still names Office after printing.
                Assert.Equal("Office", File.ReadAllText(Path.Combine(station.Spool.Folder, "default")));
                Assert.Equal(printed + 1, GlobalVars.PrintedDocuments);
                PrintLog log = PrintLog.LoadFromXML().Single();
                // The single log record matches document 5001: counter 101, URL docs/5001, printer
                // Wide, no error.
                Assert.Equal(new object[] { 5001L, 101, "docs/5001", "Wide", false }, new object[] { log.Doc, log.Mobile_PrintServer_Counter, log.DocURL, log.PrinterNm, log.SwError });
                // The server now hands out 5002 next, which shows 5001 was removed from the queue.
                Assert.Equal(5002L, new MainWs().GetDocToPrint(new RequestParam { Lk = 1, Odbc = "DEMO" }).Doc);
            }
        }

        [Fact]
        public void APrintThatFailsIsLoggedAndSentToTheServerAndTheDocumentStays()
        {
            using (Station station = new Station("Office"))
            {
                ResetStation("1742");
                GenericFunctions.TryLogIn(Station.Mac, "1742");
                // Deleting counter 101 (document 5001) makes 5002 the next document. 5002 is the
                // row in Station.Data that has no DocURL and no text.
                new MainWs().DelMobile_PrintServer("DEMO", 1, "101", "5");
                int printed = GlobalVars.PrintedDocuments;
                // The server's calls are read from Console.Out, so output is redirected into a
                // StringWriter for the asserts below.
                TextWriter console = Console.Out;
                StringWriter server = new StringWriter();
                Console.SetOut(server);
                try
                {
                    new frmMain().PrintNextDocument();
                }
                finally
                {
                    // Restored in finally, so a throwing print does not leave later tests writing
                    // into this StringWriter.
                    Console.SetOut(console);
                }

                // The printed counter is unchanged, because the failed print is not counted.
                Assert.Equal(printed, GlobalVars.PrintedDocuments);
                Assert.True(PrintLog.LoadFromXML().Single().SwError);
                Assert.Contains("SendError document 5002: " + RawPrint.StrErr, server.ToString());
                // No delete call reached the server, so document 5002 stays in the queue.
                Assert.DoesNotContain("DelMobile_PrintServer", server.ToString());
            }
        }
    }
}
