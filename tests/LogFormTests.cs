/*
 * Tests drive a LogForm only through ShowInfo, ClearInfo, Show, Close and simulated double-clicks,
 * reading results from its first control cast to TextBox. xUnit builds a new class instance per
 * test, so each test starts with a fresh form.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace 视频转换
{
    public class LogFormTests
    {
        private readonly LogForm form = new LogForm();

        private TextBox Box => (TextBox)form.Controls[0];

        // Goes through the box's own DoubleClick event, as a user's double-click does.
        private void DoubleClick()
        {
            // OnDoubleClick is protected on Control, so it is found with the NonPublic flag and
            // invoked on the box to raise the same event a real double-click would.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Box, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void ShowInfoAppendsInOrderWithCaretAtEnd()
        {
            form.ShowInfo("one\r\n");
            form.ShowInfo("two\r\n");
            Assert.Equal("one\r\ntwo\r\n", Box.Text);
            Assert.Equal(Box.Text.Length, Box.SelectionStart);
        }

        [Fact]
        public void DoubleClickHoldsTextBackUntilUnlocked()
        {
            form.ShowInfo("old ");
            DoubleClick();
            form.ShowInfo("held");
            Assert.Equal("old ", Box.Text);
            DoubleClick();
            // The second double-click releases the held text, which is appended after what was
            // shown before.
            Assert.Equal("old held", Box.Text);
        }

        [Fact]
        public void ClearInfoDropsHeldTextAndUnlocks()
        {
            form.ShowInfo("old");
            DoubleClick();
            form.ShowInfo("held");
            form.ClearInfo();
            Assert.Equal("", Box.Text);
            // Text showing at once here proves ClearInfo also ended the hold.
            form.ShowInfo("new");
            Assert.Equal("new", Box.Text);
        }

        [Fact]
        public void CloseOnlyHides()
        {
            form.Show();
            form.ShowInfo("kept");
            form.Close();
            Assert.False(form.Visible);
            // The form must stay undisposed after Close so it can be shown again with its text
            // intact.
            Assert.False(form.IsDisposed);
            form.Show();
            Assert.True(form.Visible);
            Assert.Equal("kept", Box.Text);
        }
    }
}
