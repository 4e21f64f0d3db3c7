/*
 * Tests the licence key dialog. Check must return its error text both for a malformed key and for
 * a well-formed one that fails validation. Closing the dialog after a stored key is refused must
 * not leave it with an OK result.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MallLauncher.Tests
{
    public class LicenceTests
    {
        [Theory]
        [InlineData("abc-123")]        // 12桁の英大文字・数字でない
        [InlineData("SLSSSSSSSSSS")]   // 形式は正しいがチェック文字が合わない
        public void Check_refuses_a_key_that_is_not_valid(string key)
        {
            using (F_KeyCtrl ctrl = new F_KeyCtrl(F_KeyCtrl.MODE_DEBUG))
            {
                Assert.Equal("入力されたライセンスキーは無効です。", ctrl.Check(key));
            }
        }

        [Fact]
        public void Closing_the_key_dialog_after_a_refused_stored_key_does_not_start_the_program()
        {
            Directory.CreateDirectory(Ui.AppData + "/SampleVendor/MallLauncher");
            File.WriteAllText(Ui.AppData + "/SampleVendor/MallLauncher/key.dat", "NOTAVALIDKEY");
            Timer answer = Ui.Answer(DialogResult.OK);
            // 閉じるボタン（×）と同じく、表示されたキーの入力画面を Close() で閉じる
            Timer close = new Timer { Interval = 200 };
            // Closes the key dialog once it is visible, as the close button would. Both timers
            // start before the constructor, because the dialogs come up while it runs.
            close.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is F_KeyCtrl && f.Visible)
                    {
                        close.Stop();
                        f.Close();
                        return;
                    }
                }
            };
            close.Start();
            using (F_KeyCtrl ctrl = new F_KeyCtrl())
            {
                // Both timers are stopped at once so they cannot act on another test's forms.
                answer.Stop();
                close.Stop();
                Assert.NotEqual(DialogResult.OK, ctrl.DialogResult);
            }
        }
    }
}
