using System;
using System.Drawing;
using System.Windows.Forms;

namespace VideoCompress.Client
{
    static class Program
    {
        /// <summary>
        /// 程序入口：主窗口只放一个铺满的视频裁剪面板
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Form mainForm = new Form();
            mainForm.Text = "视频裁剪";
            mainForm.ClientSize = new Size(850, 614);
            mainForm.Controls.Add(new Uc_VideoCut { Dock = DockStyle.Fill });
            Application.Run(mainForm);
        }
    }
}
