/*
 * Loads a config.ini that has a comment line, the [setting] section and an [other] section
 * repeating maxsize. It checks the fields this fills, changes some of them and closes the window.
 * The file written on close keeps every line in place, including the comment, the blank line and
 * [other]'s maxsize=9. Only the [setting] values that were edited change.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Bitmap2Gcode.Tests
{
    public class SettingsTests : UiTest
    {
        [Fact]
        public void LoadsConfigIniAtStartAndSavesItOnClose()
        {
            StartGrbl();
            Start("; settings\n[setting]\nmaxsize=321\nround=0.25\nfirerate=450\nlifttop=4\notherside=1\nlineTo=1\nX=1\nY=0\n\n[other]\nmaxsize=9\n");
            Assert.Equal("321", Get<TextBox>(Main, "maxDistanceText").Text);
            Assert.Equal("0.25", Get<TextBox>(Main, "burnTimeTxt").Text);
            Assert.Equal("450", Get<TextBox>(Main, "feedRateTxt").Text);
            Assert.True(Get<CheckBox>(Main, "checkBox1").Checked);
            Assert.False(Get<RadioButton>(Main, "lineToDotRdo").Checked);
            Assert.True(Get<CheckBox>(Main, "checkBox4").Checked);
            Assert.False(Get<CheckBox>(Main, "checkBox5").Checked);
            Assert.Equal(Path.Combine(Dir, "tty"), Get<ToolStripComboBox>(Main, "COM_CBox").Text);
            Assert.NotEmpty(Get<ComboBox>(Main, "cB_FontFamily").Items);

            Get<TextBox>(Main, "maxDistanceText").Text = "500";
            Get<TextBox>(Main, "burnTimeTxt").Text = "0.5";
            Get<CheckBox>(Main, "checkBox4").Checked = false;
            Get<CheckBox>(Main, "checkBox5").Checked = true;
            Main.Close();
            Assert.Equal(new[] { "; settings", "[setting]", "maxsize=500", "round=0.5", "firerate=450", "lifttop=4",
                "otherside=1", "lineTo=1", "X=0", "Y=1", "", "[other]", "maxsize=9" }, File.ReadAllLines("config.ini"));
        }
    }
}
