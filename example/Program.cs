using System;
using System.Threading;
using System.Windows.Forms;

namespace 视频转换
{
    static class Program
    {
        // Shows each line of standard input in a LogForm; closing the window ends the program.
        [STAThread]
        static void Main()
        {
            var form = new LogForm();
            form.Shown += (sender, e) => new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    form.Invoke(new Action(() => form.ShowInfo(line + Environment.NewLine)));
            }) { IsBackground = true }.Start();
            Application.Run(form);
        }
    }
}
