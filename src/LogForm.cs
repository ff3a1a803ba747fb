/*
 * Shows log text in a read-only box that follows the newest line until a double-click freezes it.
 * While frozen, ShowInfo holds incoming text in stashInfo instead of appending it. The next
 * toggle, or the next ShowInfo once following resumes, writes the held text out first, so the log
 * keeps arrival order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace 视频转换
{
    public class LogForm : Form
    {
        private TextBox info_textBox;
        private bool scrollToBottom = true;
        private string stashInfo = "";
        private System.ComponentModel.IContainer components = null;

        public LogForm(){
            InitializeComponent();
        }

        public void ShowInfo(string info){
            if(scrollToBottom){
                info_textBox.AppendText(stashInfo);
                info_textBox.AppendText(info);
                // The caret must sit at the end before ScrollToCaret, or the view would not jump
                // to the newest text.
                info_textBox.SelectionStart = info_textBox.Text.Length;
                info_textBox.ScrollToCaret();
                stashInfo = "";
            }else{
                stashInfo += info;
            }
        }

        public void ClearInfo(){
            info_textBox.Text = "";
            stashInfo = "";
            // Clearing also turns following back on, so later text shows at once.
            scrollToBottom = true;
        }

        /// <summary>
        /// 双击切换锁定滚动条，解锁时显示查看旧数据，锁定时显示最新数据
        /// </summary>
        private void Info_textBox_DoubleClick(object sender, EventArgs e)
        {
            scrollToBottom = !scrollToBottom;
            info_textBox.AppendText(stashInfo);
            stashInfo = "";
        }

        protected override void Dispose(bool disposing)
        {
            this.Hide();
        }

        private void InitializeComponent()
        {
            this.info_textBox = new TextBox();
            this.SuspendLayout();
            // 
            // info_textBox
            // 
            this.info_textBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom
                | AnchorStyles.Left | AnchorStyles.Right;
            this.info_textBox.Location = new Point(1, 1);
            this.info_textBox.Multiline = true;
            this.info_textBox.Name = "info_textBox";
            this.info_textBox.ReadOnly = true;
            this.info_textBox.ScrollBars = ScrollBars.Vertical;
            this.info_textBox.Size = new Size(382, 360);
            this.info_textBox.TabIndex = 0;
            this.info_textBox.DoubleClick += new EventHandler(this.Info_textBox_DoubleClick);
            // 
            // LogForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 361);
            this.Controls.Add(this.info_textBox);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "LogForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "日志";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
