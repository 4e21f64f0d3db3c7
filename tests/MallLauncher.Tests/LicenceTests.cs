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
    }
}
