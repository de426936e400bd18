using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Bitmap2Gcode.Tests
{
    public class EngraverTests : UiTest
    {
        private ToolStripButton Button(string name)
        {
            return Get<ToolStripButton>(Main, name);
        }

        /// <summary>
        /// Read afresh from CommandLines on each access, so after a regenerated print it gives the
        /// new code, not the first one.
        /// </summary>
        private string[] Sent
        {
            get { return Get<string[]>(Main, "CommandLines"); }
        }

        /// <summary>
        /// Starts the main form, opens a width by height picture drawn by draw, and connects,
        /// leaving StartBu ready to press.
        /// </summary>
        private void StartWithPicture(int width, int height, Action<Bitmap> draw)
        {
            Start();
            Open(Picture(width, height, draw));
            Connect();
        }

        /// <summary>
        /// A fully black picture gives the longest code for its size, long enough that the pause
        /// and stop tests can assert that they land before the last line is sent.
        /// </summary>
        private static void Black(Bitmap b)
        {
            using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Black);
        }

        [Fact]
        public void ConnectAndDisconnectSwitchTheToolbar()
        {
            Start();
            string port = StartGrbl();
            Click(Main, "RefreshBu_Click");
            Assert.Contains(port, Get<ToolStripComboBox>(Main, "COM_CBox").Items.Cast<string>());
            Click(Main, "connectBu_Click");
            Assert.True(PortOpen);
            object serial = Get<object>(Main, "serialPort1");
            // BaudRate is read by reflection on the port object's runtime type; the connection
            // must use 9600.
            Assert.Equal(9600, serial.GetType().GetProperty("BaudRate").GetValue(serial));
            Assert.Equal("断开", Button("connectBu").Text);
            Assert.All(new[] { "StartBu", "OpenBu", "Set0Bu", "Go0Bu", "Bu_Weak", "Bu_Preview" }, b => Assert.True(Button(b).Enabled));
            // While connected but idle, pause and stop stay disabled, and refresh is disabled as
            // well.
            Assert.All(new[] { "PauseBu", "StopBu", "RefreshBu" }, b => Assert.False(Button(b).Enabled));

            Click(Main, "connectBu_Click");
            Assert.False(PortOpen);
            Assert.Equal("连接设备", Button("connectBu").Text);
            Assert.All(new[] { "StartBu", "OpenBu", "Set0Bu", "Go0Bu", "Bu_Weak", "Bu_Preview" }, b => Assert.False(Button(b).Enabled));
            Assert.True(Button("RefreshBu").Enabled);
        }

        [Fact]
        public void PrintStreamsEveryLineOnOkShowsProgressAndRegeneratesWhenStale()
        {
            // Two black pixels, at (1,2) and (3,3), on a 5×5 picture keep the generated program
            // short.
            StartWithPicture(5, 5, b => { b.SetPixel(1, 2, Color.Black); b.SetPixel(3, 3, Color.Black); });
            PictureBox dot = Get<PictureBox>(Main, "pic_dian");
            Point before = dot.Location;
            Button("StartBu").PerformClick();
            Assert.False(Button("StartBu").Enabled);
            Assert.True(Button("PauseBu").Enabled);
            Pump(() => Messages.Contains("打印成功！"));

            Assert.Equal(Sent, Received);
            Assert.Contains("G4 P0.01", Received);
            // For N sent lines the progress bar and the line label both end at N − 1, so 12 lines
            // give 11.
            Assert.Equal(Sent.Length - 1, Get<ToolStripProgressBar>(Main, "RunBar").Value);
            Assert.Equal((Sent.Length - 1).ToString(), Get<ToolStripStatusLabel>(Main, "currentLineLable").Text);
            Assert.EndsWith("%", Get<ToolStripStatusLabel>(Main, "toolBarLable").Text);
            Assert.StartsWith("已用时间", Get<ToolStripStatusLabel>(Main, "RunTime").Text);
            // The position marker pic_dian must have moved away from where it started during the
            // print.
            Assert.NotEqual(before, dot.Location);
            Assert.True(Button("StartBu").Enabled);
            Assert.False(Button("PauseBu").Enabled);

            // A changed setting makes the next print generate the code again.
            Get<TextBox>(Main, "burnTimeTxt").Text = "0.02";
            Messages.Clear();
            Button("StartBu").PerformClick();
            Pump(() => Messages.Contains("打印成功！"));
            // The new burnTimeTxt value shows up as the G4 P dwell, which proves the code was
            // generated again and not reused.
            Assert.Contains("G4 P0.02", Received);
        }

        [Fact]
        public void PauseStopsTheFeedAndResumeFinishes()
        {
            StartWithPicture(10, 6, Black);
            Button("StartBu").PerformClick();
            Button("PauseBu").PerformClick();
            // After a 300 ms settle, nothing more may arrive over the next 500 ms, and the feed
            // must have stopped short of the end.
            Wait(300);
            int paused = Received.Length;
            Wait(500);
            Assert.Equal(paused, Received.Length);
            Assert.True(paused < Sent.Length);
            Assert.Contains("M5", Received);

            Button("PauseBu").PerformClick();
            Pump(() => Messages.Contains("打印成功！"));
            // Once the M5 and G0 X0 Y0 F6000 lines are filtered out, what arrived must equal the
            // generated code exactly, so resuming continued where the feed stopped without
            // skipping or repeating a line.
            Assert.Equal(Sent, Received.Where(l => l != "M5" && l != "G0 X0 Y0 F6000"));
        }

        [Fact]
        public void StopEndsThePrintWithLaserOffAndReturn()
        {
            StartWithPicture(10, 6, Black);
            Button("StartBu").PerformClick();
            Button("StopBu").PerformClick();
            Wait(500);
            string[] got = Received;
            int m5 = Array.IndexOf(got, "M5");
            // The line right after the first M5 must be the return to origin.
            Assert.Equal("G0 X0 Y0 F6000", got[m5 + 1]);
            Wait(300);
            // Nothing more arrives after the stop, and the print ended early.
            Assert.Equal(got.Length, Received.Length);
            Assert.True(got.Length < Sent.Length);
            Assert.True(Button("StartBu").Enabled);
            Assert.False(Button("StopBu").Enabled);

            // Stopped while the handler waits out a dwell: the dwell line is not sent after the stop.
            Get<TextBox>(Main, "burnTimeTxt").Text = "0.5";
            Button("StartBu").PerformClick();
            // Pumps until M03 S1000 is the last line received, so the stop falls inside the 0.5 s
            // dwell.
            Pump(() => Received.Last() == "M03 S1000");
            Button("StopBu").PerformClick();
            Wait(800);
            // The last three lines must be laser on, M5 and the return: no G4 or later line
            // follows the stop.
            Assert.Equal(new[] { "M03 S1000", "M5", "G0 X0 Y0 F6000" }, Received.Skip(Received.Length - 3));
        }

        [Fact]
        public void MachineControlsSendTheirCommands()
        {
            StartWithPicture(10, 10, b => b.SetPixel(4, 5, Color.Black));
            // OpenBu and Bu_Weak are each pressed twice, so both of their states contribute
            // commands to the expected list.
            Button("OpenBu").PerformClick();
            Button("OpenBu").PerformClick();
            Button("Set0Bu").PerformClick();
            Button("Go0Bu").PerformClick();
            Button("Bu_Weak").PerformClick();
            Button("Bu_Weak").PerformClick();
            foreach (string b in new[] { "buLeft", "buRight", "buUp", "buDown" }) Get<Button>(Main, b).PerformClick();
            // The Left arrow key must send the same move as buLeft, the G0 X-1 that follows G0
            // Y-1 in the expected list.
            Call(Main, "ProcessCmdKey", new Message(), Keys.Left);

            PictureBox dot = Get<PictureBox>(Main, "pic_dian");
            PictureBox picture = Get<PictureBox>(Main, "pictureBox1");
            Call(Main, "pic_dian_MouseDown", dot, new MouseEventArgs(MouseButtons.Left, 1, 8, 8, 0));
            // The move offsets the marker by the picture box's full width and height, dragging it
            // past the picture's far corner.
            Call(Main, "pic_dian_MouseMove", dot, new MouseEventArgs(MouseButtons.Left, 0, 8 + picture.Width - dot.Left, 8 + picture.Height - dot.Top, 0));
            Call(Main, "pic_dian_MouseUp", dot, new MouseEventArgs(MouseButtons.Left, 1, 8, 8, 0));
            Button("Bu_Preview").PerformClick();

            // OpenBu's and Preview's captions and moves come from hidden strings, which stay placeholders.
            string[] expected = { "G0 X0 Y0 F6000", "M5", "G0 X0 Y0 F6000", "M3 X0 Y0 S20", "G10 P0 L20 X0 Y0 Z0",
                "G0 X0 Y0 F6000", "M3 X0 Y0 S255", "M3", "M3 X0 Y0 S255", "M3 X0 Y0 S20", "G0 X-1", "G0  X1",
                "G0  Y1", "G0  Y-1", "G0 X-1", "G0 X10 Y0 F6000", "M5", "G0 X0 Y0 F6000", "327043282", "32704 Y4",
                "33004", "3318", "G0 X0 Y0 F6000" };
            // Pumps until at least as many lines as expected have arrived, then requires an exact
            // match, so an extra, missing or reordered command fails.
            Pump(() => Received.Length >= expected.Length);
            Assert.Equal(expected, Received);
        }

        [Fact]
        public void ControlsWithoutAnOpenPortShowTheirMessage()
        {
            Start();
            StartGrbl();
            Click(Main, "RefreshBu_Click");
            Click(Main, "Set0Bu_Click");
            Assert.Contains("串行口没有打开", Messages);
            Messages.Clear();
            Call(Main, "pic_dian_MouseUp", Get<PictureBox>(Main, "pic_dian"), new MouseEventArgs(MouseButtons.Left, 1, 8, 8, 0));
            Assert.Contains("串行口没有打开", Messages);
            Wait(200);
            Assert.Empty(Received);
        }
    }
}
