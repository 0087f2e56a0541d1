using Xunit;

namespace FixIntelHex.Tests
{
    public class FrmMainTests
    {
        [Fact]
        public void TypingALineShowsItsChecksum()
        {
            using (var form = new frmMain())
            {
                form.txtLine.Text = ":00000001";
                Assert.Equal("FF", form.lblChecksumValue.Text);

                form.txtLine.Text = ":0G";
                Assert.Equal("NA", form.lblChecksumValue.Text);
            }
        }

        [Fact]
        public void NamingAFileEnablesFixAndValidate()
        {
            using (var form = new frmMain())
            {
                form.Show();
                Assert.False(form.btnFix.Enabled || form.btnValidate.Enabled);

                form.txtFile.Text = "file.hex";
                Assert.True(form.btnFix.Enabled && form.btnValidate.Enabled);

                form.txtFile.Text = string.Empty;
                Assert.False(form.btnFix.Enabled || form.btnValidate.Enabled);
            }
        }
    }
}
