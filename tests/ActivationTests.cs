/*
 * Drives the activation dialog through the UiTest helpers, calling its handlers by name. It waits
 * for the machine key to appear and checks that the dialog is not yet activated. It then checks
 * that an empty code and a wrong code each show their message, leave the dialog without an OK
 * result and stay unactivated, and that the copy button puts the key on the clipboard.
 */
using System.Windows.Forms;
using Xunit;

namespace Bitmap2Gcode.Tests
{
    public class ActivationTests : UiTest
    {
        [Fact]
        public void ShowsTheKeyAndRefusesEmptyAndWrongCodes()
        {
            ActivationF f = new ActivationF();
            f.Show();
            Pump(() => Get<TextBox>(f, "textKey").Text != "");
            Assert.False(f.IsActivationValid());

            TextBox code = Get<TextBox>(f, "textCode");
            code.Text = "";
            Click(f, "buActivation_Click");
            // Each attempt also calls the timerMess_Tick handler before labelMess is read, so the
            // expected text is whatever the label holds after that tick has run.
            Click(f, "timerMess_Tick");
            Assert.Equal("Proszę wpisać kod aktywacyjyn", Get<Label>(f, "labelMess").Text);

            code.Text = "not-the-code";
            Click(f, "buActivation_Click");
            Click(f, "timerMess_Tick");
            Assert.Equal("Kod nieprawidłowy", Get<Label>(f, "labelMess").Text);
            Assert.Equal("", code.Text);
            Assert.NotEqual(DialogResult.OK, f.DialogResult);
            Assert.False(f.IsActivationValid());

            Click(f, "buCopy_Click");
            Assert.Equal(Get<TextBox>(f, "textKey").Text, Clipboard.GetText());
            f.Close();
        }
    }
}
