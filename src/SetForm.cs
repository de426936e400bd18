using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Bitmap2Gcode
{
    //*******************************************************************************
    /// <summary>
    /// GRBL settings dialog. It lists each "$n=value" line of the controller's "$$" reply and
    /// writes back the values that the user changed.
    /// </summary>
    public partial class SetForm : Form
    {
        //_________________________________________________________________
        private SerialPort port;
        //_________________________________________________________________
        public SetForm(SerialPort port, string settingsReply)
        {
            this.port = port;
            InitializeComponent();
            // Takes both the GRBL 1.1 form "$0=10" and the 0.9 form "$0=10 (step pulse, usec)".
            // The reply may hold the answers to several "$$", so each setting is listed once.
            HashSet<string> listed = new HashSet<string>();
            foreach (Match m in Regex.Matches(settingsReply, @"^(\$\d+)=(\S+)", RegexOptions.Multiline))
            {
                if (!listed.Add(m.Groups[1].Value)) continue;
                int i = gridSet.Rows.Add(m.Groups[1].Value, MainForm.GetInfo(m.Groups[1].Value), m.Groups[2].Value);
                gridSet.Rows[i].Tag = m.Groups[2].Value;
            }
        }
        //_____________________________________________________________________
        private void buOK_Click(object sender, EventArgs e)
        {
            gridSet.EndEdit();
            // Only the values that differ from the controller's reply are written.
            foreach (DataGridViewRow row in gridSet.Rows)
            {
                string value = Convert.ToString(row.Cells[2].Value).Trim();
                if (value != (string)row.Tag)
                    port.WriteLine(row.Cells[0].Value + "=" + value);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
        //_____________________________________________________________________
    }
}
