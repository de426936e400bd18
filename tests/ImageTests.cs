/*
 * Checks how an opened or typed picture becomes the preview and then G-code, in each generator
 * mode: dots, line runs, traced outlines and grey dots. Each test starts the main window, draws a
 * small picture on white and opens it through the FileOk handler. It then sets controls by field
 * name and runs image2G or a button handler, and reads strBuff back through Generated and Lines.
 * One pixel is maxsize divided by the picture width, and picture row 0 gets the highest Y.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Bitmap2Gcode.Tests
{
    public class ImageTests : UiTest
    {
        private Bitmap Preview
        {
            get { return (Bitmap)Get<PictureBox>(Main, "pictureBox1").Image; }
        }

        /// <summary>
        /// Counts pixels whose red channel is under 128. The previews checked here are black and
        /// white or grey, so red alone stands for darkness.
        /// </summary>
        private static int Ink(Bitmap bmp)
        {
            int n = 0;
            for (int y = 0; y < bmp.Height; y++)
                for (int x = 0; x < bmp.Width; x++)
                    if (bmp.GetPixel(x, y).R < 128) n++;
            return n;
        }

        /// <summary>
        /// Splits on both CR and LF and drops the empty entries, so CRLF output yields one entry
        /// per G-code line.
        /// </summary>
        private string[] Lines
        {
            get { return Generated.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries); }
        }

        [Fact]
        public void OpenedPictureIsMirroredThresholdedInvertedAndReloaded()
        {
            Start();
            // The picture has black at (5,2) and a grey of 200 at (6,2). Mirror Y is ticked before
            // opening, so row 2 of 10 lands on row 10-1-2 = 7.
            string path = Picture(20, 10, b => { b.SetPixel(5, 2, Color.Black); b.SetPixel(6, 2, Color.FromArgb(200, 200, 200)); });
            Get<CheckBox>(Main, "checkBox5").Checked = true;
            Open(path);
            Assert.True(Get<GroupBox>(Main, "groupPicEdit").Enabled);
            Assert.True(Get<TabControl>(Main, "tabSET").Enabled);
            // Thresholded at 128, and flipped upside down by mirror Y.
            Assert.Equal(0, Preview.GetPixel(5, 7).R);
            Assert.Equal(255, Preview.GetPixel(6, 7).R);
            Assert.Equal(1, Ink(Preview));

            // Raising the threshold to 220 makes the grey of 200 count as dark too.
            Get<TrackBar>(Main, "trackBarImg").Value = 220;
            Click(Main, "trackBarImg_Scroll");
            Assert.Equal(0, Preview.GetPixel(6, 7).R);

            // The window paints the preview before the user ticks mirror X.
            Get<PictureBox>(Main, "pictureBox1").Refresh();
            Application.DoEvents();
            Get<CheckBox>(Main, "checkBox4").Checked = true;
            // Mirror X moves column 5 of 20 to column 20-1-5 = 14.
            Assert.Equal(0, Preview.GetPixel(14, 7).R);
            Call(Main, "image2G");
            // The unit is 10/20 = 0.5. Column 14 gives X = 14*0.5 = 7.0, and preview row 7 of 10
            // gives Y = (10-1-7)*0.5 = 1.0.
            Assert.Contains("G0 X7.000 Y1.000", Generated);
            Get<PictureBox>(Main, "pictureBox1").Refresh();
            Get<CheckBox>(Main, "checkBox4").Checked = false;
            Assert.Equal(0, Preview.GetPixel(5, 7).R);
            Call(Main, "image2G");
            // Unticking mirror X puts the dot back at column 5, so X = 5*0.5 = 2.5.
            Assert.Contains("G0 X2.500 Y1.000", Generated);
            Get<PictureBox>(Main, "pictureBox1").Refresh();
            Get<CheckBox>(Main, "checkBox4").Checked = true;
            Get<CheckBox>(Main, "checkBox7").Checked = true;
            // Invert swaps ink and ground: the dot turns white and the empty corner turns black.
            Assert.Equal(255, Preview.GetPixel(14, 7).R);
            Assert.Equal(0, Preview.GetPixel(0, 0).R);

            Click(Main, "button8_Click");
            // The reload keeps both mirrors but drops threshold and invert. The grey pixel, now at
            // (13,7), therefore has its exact colour back.
            Assert.Equal(Color.FromArgb(200, 200, 200).ToArgb(), Preview.GetPixel(13, 7).ToArgb());
            Assert.Equal(0, Preview.GetPixel(14, 7).R);
        }

        [Fact]
        public void TypedTextIsRenderedIntoTextPng()
        {
            Start();
            ComboBox font = Get<ComboBox>(Main, "cB_FontFamily");
            font.SelectedIndex = font.Items.IndexOf("DejaVu Sans");
            Get<TextBox>(Main, "textB").Text = "Hi";
            // Typing text renders it to text.png in the working folder and makes that file the
            // image path. The preview then shows the same ink as the file.
            Assert.Equal("text.png", Get<string>(Main, "imgPath"));
            int regular;
            using (Bitmap png = new Bitmap("text.png")) regular = Ink(png);
            Assert.True(regular > 0);
            Assert.Equal(regular, Ink(Preview));

            Get<ComboBox>(Main, "cB_Stype").SelectedIndex = 1;
            int bold = Ink(Preview);
            Assert.True(bold > regular);
            Get<ComboBox>(Main, "cB_FontSize").Text = "big";
            // A size that is not a number is refused, and the box shows 14 again.
            Assert.Equal("14", Get<ComboBox>(Main, "cB_FontSize").Text);
            Get<ComboBox>(Main, "cB_FontSize").Text = "40";
            Assert.True(Ink(Preview) > bold);
        }

        [Fact]
        public void DotsAreBurnedAtTheDarkPixels()
        {
            Start();
            Get<TextBox>(Main, "burnTimeTxt").Text = "0.5";
            Open(Picture(10, 10, b => b.SetPixel(3, 6, Color.Black)));
            Get<Button>(Main, "saveBtn").PerformClick();
            // unit = maxsize 10 / 10 px, and the bottom row lands at Y=0.
            string[] lines = Lines;
            // Pixel (3,6) in 10 rows gives X = 3 and Y = 9-6 = 3.
            int at = Array.IndexOf(lines, "G0 X3.000 Y3.000");
            // The laser goes off after the dwell, before the head moves on.
            Assert.Equal(new[] { "M03 S1000", "G4 P0.5", "M05" }, lines.Skip(at + 1).Take(3));
            Assert.Single(lines, l => l.StartsWith("G4"));
        }

        [Fact]
        public void LinesRunAlternatelyAndShortModeDropsHoming()
        {
            Start();
            Get<RadioButton>(Main, "lineToDotRdo").Checked = true;
            Get<TextBox>(Main, "feedRateTxt").Text = "300";
            Open(Picture(10, 10, b => { for (int x = 3; x <= 5; x++) { b.SetPixel(x, 4, Color.Black); b.SetPixel(x, 3, Color.Black); } }));
            Call(Main, "image2G");
            string[] lines = Lines;
            // Without short mode, the header sets the feed of 300 and then homes with $H.
            Assert.Equal(new[] { "G21", "G90", "G0 X0 Y0 F300 S1000", "$H" }, lines.Take(4));
            // Row 4 is even and runs left to right, row 3 runs right to left. The laser goes on at
            // the run's start and off at its end, before the head returns to the origin.
            int even = Array.IndexOf(lines, "G0 X3.000 Y5.000");
            // Row 4 gives Y = 9-4 = 5. The run covers columns 3 to 5, so it ends at X = 6, one
            // pixel past its last dark pixel.
            Assert.Equal(new[] { "M4 F300 S1000", "M03 S1000", "G0 X6.000 Y5.000", "M05", "G0 X0 Y0 F2500", "G0 X0 Y0 F2500" }, lines.Skip(even + 1).Take(6));
            int odd = Array.IndexOf(lines, "G0 X6.000 Y6.000");
            Assert.Equal(new[] { "M4 F300 S1000", "M03 S1000", "G0 X3.000 Y6.000", "M05" }, lines.Skip(odd + 1).Take(4));
            // Row 4 is written before row 3, so rows are produced from the bottom up.
            Assert.True(even < odd);

            Get<CheckBox>(Main, "checkBox1").Checked = true;
            Call(Main, "image2G");
            lines = Lines;
            Assert.DoesNotContain("$H", lines);
            // Short mode makes a fast move to the origin and switches the laser on there instead
            // of homing. It ends by returning to the origin and switching off.
            Assert.Equal(new[] { "G0 X0 Y0 F2500", "M4 X0 Y0 F300 S1000" }, lines.Skip(3).Take(2));
            Assert.Equal(new[] { "G0 X0 Y0 F2500", "M05" }, lines.Skip(lines.Length - 2));
        }

        [Fact]
        public void OutlineGoesAroundTheTracedShapeAndIsWrittenToACnc()
        {
            Start();
            // This draws a 16 px black square covering (2,2) to (17,17) in a 40 px picture.
            // Setting maxsize to 40 makes one pixel one unit.
            Open(Picture(40, 40, b => { using (Graphics g = Graphics.FromImage(b)) g.FillRectangle(Brushes.Black, 2, 2, 16, 16); }));
            Get<TabControl>(Main, "tabSET").SelectedIndex = 1;
            Get<TextBox>(Main, "maxDistanceText").Text = "40";
            Get<TextBox>(Main, "textBox4").Text = "2";
            Get<TextBox>(Main, "textBox5").Text = "0.2";
            Get<RadioButton>(Main, "radioButton1").Checked = true;
            Get<CheckBox>(Main, "checkBox6").Checked = true;
            Get<TextBox>(Main, "textBox8").Text = "3";
            Get<TextBox>(Main, "textB_LunKuoSuDu").Text = "800";
            Get<Button>(Main, "potraceButton").PerformClick();

            string[] lines = Lines;
            // The 3 set in textBox8 comes back as the Z of 'G01 Z3'.
            Assert.Contains("G01 Z3", lines);
            // While the tool is down at depth, the head never heads for the origin.
            bool down = false;
            foreach (string l in lines)
            {
                // 'G01 Z' lowers the tool and 'G0 Z0' lifts it. Every other line is checked
                // against the current down flag.
                if (l.StartsWith("G01 Z") || l == "G0 Z0") down = l != "G0 Z0";
                else Assert.False(down && l.StartsWith("G0 X0 Y0"), l);
            }
            Assert.Contains("G1 F800 S1000", lines);
            // Each 'G0 X.. Y..' move other than to the origin is cut after 'G0 X' and split at '
            // Y' into an X, Y pair.
            var points = lines.Where(l => l.StartsWith("G0 X") && !l.StartsWith("G0 X0 Y0"))
                .Select(l => l.Substring(4).Split(new[] { " Y" }, StringSplitOptions.None).Select(float.Parse).ToArray()).ToList();
            // The square sits at the picture's top left, so in G-code, where Y grows upward, it is high.
            Assert.All(points, p => Assert.InRange(p[0], 1.5f, 18.5f));
            // Picture rows 2 to 18 map to Y from 40-18 = 22 up to 40-2 = 38, with half a unit of
            // slack on each side.
            Assert.All(points, p => Assert.InRange(p[1], 21.5f, 38.5f));
            Assert.Contains(points, p => p[0] < 2.5f && p[1] < 22.5f);
            Assert.Contains(points, p => p[0] > 17.5f && p[1] > 37.5f);
            // The preview draws the outline in the picture's orientation, at its top left.
            Bitmap preview = Preview;
            // Reads all 1600 pixels as (n % 40, n / 40). Only the drawn outline has alpha above 0;
            // the rest of the preview is transparent.
            var drawn = Enumerable.Range(0, 1600).Where(n => preview.GetPixel(n % 40, n / 40).A > 0).ToList();
            Assert.True(drawn.Count > 20);
            Assert.All(drawn, n => Assert.True(n % 40 < 20 && n / 40 < 20));
            // The button also saves the same code to a.cnc in the working folder.
            Assert.Equal(Generated, File.ReadAllText("a.cnc"));
            Assert.Contains("输出成功！", Messages);
        }

        [Fact]
        public void GreyDotsDwellByDarkness()
        {
            Start();
            // Colour pixels whose average is 51: the grey preview is the average of R, G and B.
            Open(Picture(11, 11, b => { b.SetPixel(3, 5, Color.FromArgb(0, 51, 102)); b.SetPixel(4, 5, Color.FromArgb(0, 51, 102)); }));
            Get<TextBox>(Main, "maxDistanceText").Text = "11";
            Get<TabControl>(Main, "tabSET").SelectedIndex = 2;
            // (0+51+102)/3 = 51 for both pixels, and maxsize 11 over 11 px keeps one unit per
            // pixel.
            Assert.Equal(51, Preview.GetPixel(3, 5).R);
            Get<TextBox>(Main, "textBox1").Text = "2";
            Click(Main, "saveBtn_Click");
            // Row 5 runs right to left; the dot fires at the second grey pixel, dwelling (255-51)/255*2.
            string[] lines = Lines;
            int at = Array.IndexOf(lines, "G0 X3.000 Y5.000");
            // The dwell is (255-51)/255*2 = 204/255*2 = 1.6, where textBox1 supplies the 2.
            Assert.Equal(new[] { "M03 S1000", "G4 P1.6", "M05" }, lines.Skip(at + 1).Take(3));
            Assert.Single(lines, l => l.StartsWith("G4"));
        }

        [Fact]
        public void GeneratorsCoverRowZeroAndColumnZeroWithNoNegativeX()
        {
            Start();
            // Ink in the top row 0, and an even height whose dark bottom row runs right to left first.
            Open(Picture(10, 10, b => { b.SetPixel(4, 0, Color.Black); b.SetPixel(5, 0, Color.Black); for (int x = 0; x < 10; x++) b.SetPixel(x, 9, Color.Black); }));
            Call(Main, "image2G");
            // Row 0 of 10 gives the top Y of 9, and the plain dots start at X = 4.
            Assert.Contains("G0 X4.000 Y9.000", Lines);
            Get<RadioButton>(Main, "lineToDotRdo").Checked = true;
            Call(Main, "image2G");
            // In lines mode, the row-0 run over columns 4 and 5 shows up as X = 6, one past its
            // last pixel.
            Assert.Contains("G0 X6.000 Y9.000", Lines);
            Get<TabControl>(Main, "tabSET").SelectedIndex = 2;
            Call(Main, "image2G");
            Assert.Contains("G0 X5.000 Y9.000", Lines);
            // Grey mode reaches column 0 of the bottom row at X 0, Y 0, and no move goes below X =
            // 0.
            Assert.Contains("G0 X0.000 Y0.000", Lines);
            Assert.DoesNotContain(Lines, l => l.Contains("X-"));
        }

        [Fact]
        public void RefusedValuesFallBackToTheFieldDefaults()
        {
            Start();
            Get<RadioButton>(Main, "lineToDotRdo").Checked = true;
            Open(Picture(10, 10, b => b.SetPixel(1, 8, Color.Black)));
            Get<TextBox>(Main, "maxDistanceText").Text = "ten";
            Get<TextBox>(Main, "feedRateTxt").Text = "fast";
            // A value that fails to parse is reset to the field's default of 600, not to the
            // config's earlier 10.
            Assert.Equal("600", Get<TextBox>(Main, "maxDistanceText").Text);
            Call(Main, "image2G");
            // Pixel (1,8) at a unit of 600/10 = 60 gives X = 60 and Y = (9-8)*60 = 60.
            Assert.Contains("G0 X60.000 Y60.000", Lines);
            Assert.Contains("M4 F600 S1000", Lines);
        }

        [Fact]
        public void GenerationStopsEarlyOnBadInput()
        {
            Start();
            Get<PictureBox>(Main, "pictureBox1").Image = null;
            Call(Main, "image2G");
            Assert.Contains("解析图像失败！", Messages);
            // With no image, generation shows a failure message, leaves strBuff null and sets
            // isSetShange to true.
            Assert.Null(Get<object>(Main, "strBuff"));
            Assert.True(Get<bool>(Main, "isSetShange"));
            // Generating with auto-save writes nothing when there is no code.
            Click(Main, "potraceButton_Click");
            Assert.False(File.Exists("a.cnc"));

            Open(Picture(20, 20, b => b.SetPixel(5, 5, Color.Black)));
            Get<TabControl>(Main, "tabSET").SelectedIndex = 1;
            Get<TextBox>(Main, "textBox5").Text = "loose";
            Call(Main, "image2G");
            // On the outline tab, an unparsable textBox5 value is reset to 0.2 when generating.
            Assert.Equal("0.2", Get<TextBox>(Main, "textBox5").Text);
        }
    }
}
