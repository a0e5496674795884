/*
 * Shows log text in a docked RichTextBox, color-coded by marker. The constructor stores the window
 * in the static _instance so other code can reach it through Instance, and closing the window
 * clears that field. addLogText writes the text through formatLine, then scrolls to the end.
 * formatLine splits the text on '#' and writes each piece on its own line. A piece starting with
 * '~' is red, bold Courier New; one starting with '`' is green, regular Courier New; the marker is
 * dropped. Other pieces have their color set to black. Control access goes through Invoke when the
 * caller is not on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace PrintServerLib
{
    public partial class frmDebug : Form
    {
        /// <summary>
        /// Holds the most recently constructed window. It is null before any window exists and
        /// after that window closes.
        /// </summary>
        private static frmDebug _instance;
        private RichTextBox rtb;

        public frmDebug()
        {
            InitializeComponent();
            this.Closing += new CancelEventHandler(frmDebug_Closing);
            // Set in the constructor, so Instance is available before the window is shown.
            _instance = this;
            addRichTextBox();
        }

        void frmDebug_Closing(object sender, CancelEventArgs e)
        {
            _instance = null;
        }

        public static frmDebug Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Can be called from worker threads, because every control access is marshalled through
        /// Invoke when required. A call that reaches the window after it closed is dropped.
        /// </summary>
        public void addLogText(string txt)
        {
            try
            {
                formatLine(txt);
                if (rtb.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        // Placing the caret after the last character lets ScrollToCaret bring the
                        // newest text into view.
                        rtb.SelectionStart = rtb.Text.Length + 1;
                        rtb.ScrollToCaret();
                    });
                }
                else
                {
                    rtb.SelectionStart = rtb.Text.Length + 1;
                    rtb.ScrollToCaret();
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Trace: "start#~fail#`ok" writes three lines: "start" in black, "fail" in red bold, "ok"
        /// in green. Only the color is reset to black for each piece; the font changes only for
        /// marked pieces.
        /// </summary>
        private void formatLine(string line)
        {
            string tmp = line;

            // '#' has no special meaning in a regex, so this split matches a literal '#'.
            Regex regx = new Regex("#");
            string[] pieces = regx.Split(line);

            foreach (string str in pieces)
            {
                tmp = str;

                if (rtb.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        rtb.SelectionColor = Color.Black;
                    });

                }
                else
                {
                    rtb.SelectionColor = Color.Black;
                }

                
                if (str.StartsWith("~"))
                {
                    tmp = str.Substring(1);

                    if (rtb.InvokeRequired)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            rtb.SelectionColor = Color.Red;
                        });
                        this.Invoke((MethodInvoker)delegate
                        {
                            rtb.SelectionFont = new Font("Courier New", 10, FontStyle.Bold);
                        });

                    }
                    else
                    {
                        rtb.SelectionColor = Color.Red;
                        rtb.SelectionFont = new Font("Courier New", 10, FontStyle.Bold); 
                    }
                }
                else if (str.StartsWith("`"))
                {
                    tmp = str.Substring(1);
                    if (rtb.InvokeRequired)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            rtb.SelectionColor = Color.Green;
                            rtb.SelectionFont = new Font("Courier New", 10, FontStyle.Regular);
                        });


                    }
                    else
                    {
                        rtb.SelectionColor = Color.Green;
                        rtb.SelectionFont = new Font("Courier New", 10, FontStyle.Regular); 
                    } 
                }
                if (rtb.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        // SelectedText inserts at the caret with the current selection formatting.
                        // The "\n" after each piece means even text with no '#' ends with a
                        // newline.
                        rtb.SelectedText = tmp;
                        rtb.SelectedText = "\n";
                    });

                }
                else
                {
                    rtb.SelectedText = tmp;
                    rtb.SelectedText = "\n"; 
                }

            }
        }

        private void addRichTextBox()
        {
            // The box is created in code after InitializeComponent and fills the form through
            // Dock.Fill.
            rtb = new RichTextBox();
            rtb.Multiline = true;
            rtb.WordWrap = false;
            rtb.AcceptsTab = true;
            rtb.ScrollBars =  RichTextBoxScrollBars.Both;
            rtb.Dock = DockStyle.Fill;
            Controls.Add(rtb);
        }
    }
}
