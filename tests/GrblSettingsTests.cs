using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Bitmap2Gcode.Tests
{
    public class GrblSettingsTests : UiTest
    {
        private static string Cell(DataGridView grid, string key, int column)
        {
            return (string)grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == key).Cells[column].Value;
        }

        private void OpenSettings(Action<Form, DataGridView> answer)
        {
            bool opened = false;
            // The hook unhooks itself first, so that no later dialog is handed to this callback
            // again.
            OnDialog = f => { opened = true; OnDialog = null; answer(f, (DataGridView)f.Controls["gridSet"]); };
            Get<ToolStripMenuItem>(Main, "SetTSM").PerformClick();
            Assert.True(opened);
        }

        [Fact]
        public void SettingsAreReadEditedAndWrittenBack()
        {
            Start();
            Connect();
            string label = null, before = null, after = null;
            int rows = 0;
            OpenSettings((f, grid) =>
            {
                rows = grid.Rows.Count;
                label = Cell(grid, "$1", 1);
                before = Cell(grid, "$1", 2);
                grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "$1").Cells[2].Value = "200";
                ((Button)f.Controls["buOK"]).PerformClick();
            });
            Assert.Equal(30, rows);
            Assert.Equal("步静止空闲延迟", label);
            Assert.Equal("25", before);
            Wait(200);
            // Only lines containing '=' are setting writes, and OK sent just the edited value from
            // column 2.
            Assert.Equal(new[] { "$1=200" }, Received.Where(l => l.Contains("=")));

            OpenSettings((f, grid) =>
            {
                after = Cell(grid, "$1", 2);
                grid.Rows[0].Cells[2].Value = "99";
                ((Button)f.Controls["buCancel"]).PerformClick();
            });
            Assert.Equal("200", after);
            Wait(200);
            // Cancel drops the edit to row 0, so no new write reaches the controller.
            Assert.Equal(new[] { "$1=200" }, Received.Where(l => l.Contains("=")));
        }

        [Fact]
        public void SettingsDialogReadsTheGrbl09Form()
        {
            Start();
            // The dialog is built with the port and a reply in the '$n=value (text)' form. The
            // value text is kept exactly as given ('0.020'), and the closing 'ok' makes no row.
            Form set = (Form)Activator.CreateInstance(typeof(SetForm), Get<object>(Main, "serialPort1"),
                "$0=10 (step pulse, usec)\r\n$11=0.020 (junction deviation, mm)\r\nok\r\n");
            DataGridView grid = (DataGridView)set.Controls["gridSet"];
            Assert.Equal(new[] { "$0", "$11" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
            Assert.Equal("0.020", Cell(grid, "$11", 2));
            Assert.Equal("连接偏差", Cell(grid, "$11", 1));
            set.Dispose();
        }
    }
}
