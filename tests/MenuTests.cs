/*
 * Checks the main window's menu items: loading and printing a G-code file, saving generated code,
 * exiting, the desktop shortcut and the driver installer. Items are found by field name and
 * clicked. Where a file dialog would open, the test fills in its FileName and calls the FileOk
 * handler itself, as the base class's Open does.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Bitmap2Gcode.Tests
{
    public class MenuTests : UiTest
    {
        private ToolStripItem Item(string name)
        {
            return Get<ToolStripItem>(Main, name);
        }

        [Fact]
        public void LoadedGcodeFileIsDrawnAndPrintedAsItIs()
        {
            Start();
            string[] file = { "G21", "G90", "G0 X10 Y5", "G1 X20 Y5 F300", "G1 X20 Y15", "M05" };
            string path = Path.Combine(Dir, "job.cnc");
            File.WriteAllLines(path, file);
            Item("Bu_LoadNC").PerformClick();
            // Clicking the load item first shows a message box, which the base class's timer
            // closes and records.
            Assert.Contains("4908", Messages);
            OpenFileDialog dialog = Get<OpenFileDialog>(Main, "LoadingFile");
            dialog.FileName = path;
            Call(Main, "LoadingFile_FileOk", dialog, new System.ComponentModel.CancelEventArgs());
            // The chosen file's lines are kept unchanged. The settings tabs are disabled, and the
            // path is drawn in blue.
            Assert.Equal(file, Get<string[]>(Main, "CommandLines"));
            Assert.False(Get<TabControl>(Main, "tabSET").Enabled);
            Bitmap preview = (Bitmap)Get<PictureBox>(Main, "pictureBox1").Image;
            Assert.Contains(Enumerable.Range(0, preview.Width).SelectMany(x => Enumerable.Range(0, preview.Height).Select(y => preview.GetPixel(x, y))),
                c => c.ToArgb() == Color.Blue.ToArgb());

            Connect();
            Item("StartBu").PerformClick();
            Pump(() => Messages.Contains("打印成功！"));
            // Printing sends each line exactly as loaded, in order, to the controller.
            Assert.Equal(file, Received);
            // The print traces its path in red over the drawn file.
            Assert.Contains(Enumerable.Range(0, preview.Width).SelectMany(x => Enumerable.Range(0, preview.Height).Select(y => preview.GetPixel(x, y))),
                c => c.ToArgb() == Color.Red.ToArgb());
        }

        [Fact]
        public void SaveGcodeWritesTheGeneratedCode()
        {
            Start();
            Open(Picture(10, 10, b => b.SetPixel(2, 2, Color.Black)));
            Item("保存G代码ToolStripMenuItem").PerformClick();
            // The menu item generates the code before the save dialog. Pixel (2,2) of 10 gives X =
            // 2 and Y = 9-2 = 7.
            Assert.Contains("G0 X2.000 Y7.000", Generated);
            SaveFileDialog save = Get<SaveFileDialog>(Main, "saveFileDialog");
            save.FileName = Path.Combine(Dir, "out.cnc");
            Call(Main, "saveFileDialog_FileOk", save, new System.ComponentModel.CancelEventArgs());
            Assert.Equal(Generated, File.ReadAllText(save.FileName));
            Assert.Contains("输出成功！", Messages);
        }

        [Fact]
        public void ExitClosesTheWindowAndSavesTheSettings()
        {
            Start();
            Get<TextBox>(Main, "maxDistanceText").Text = "77";
            Item("退出ToolStripMenuItem").PerformClick();
            Assert.False(Main.Visible);
            // Exiting through the menu writes the current field values to config.ini.
            Assert.Contains("maxsize=77", File.ReadAllLines("config.ini"));
        }

        [Fact]
        public void DesktopShortcutPointsAtTheProgram()
        {
            Start();
            string link = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "激光雕刻大师.lnk");
            File.Delete(link);
            Item("ToolCreateDesktopLnk").PerformClick();
            // The .lnk file written here is read back as text lines of key=value entries.
            string[] lines = File.ReadAllLines(link);
            File.Delete(link);
            Assert.Contains("TargetPath=" + typeof(MainForm).Assembly.Location, lines);
            Assert.Contains("WorkingDirectory=" + Environment.CurrentDirectory, lines);
        }

        [Fact]
        public void InstallDriverStartsTheInstaller()
        {
            Start();
            Item("ToolSMI_installDrive").PerformClick();
            // Passes once vcredist_x64.log appears in the working folder within Pump's
            // twenty-second limit. The base class copies the installer into that folder.
            Pump(() => File.Exists("vcredist_x64.log"));
        }
    }
}
