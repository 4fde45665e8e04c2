// Stand-in for a scanner driver's own settings window: one setting, the resolution.
using System;
using System.Windows.Forms;

namespace NTwain
{
    internal class SettingsDialog : Form
    {
        private readonly NumericUpDown resolution;

        public SettingsDialog(int value)
        {
            Text = "扫描仪设置";
            Name = "SettingsDialog";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(260, 100);
            var label = new Label { Text = "分辨率 (dpi)", Left = 15, Top = 18, Width = 100 };
            resolution = new NumericUpDown { Name = "resolution", Minimum = 75, Maximum = 1200, Value = value, Left = 120, Top = 15, Width = 120 };
            var ok = new Button { Name = "ok", Text = "确定", Left = 165, Top = 60, Width = 75};
            ok.Click += (s, e) => { Accepted = true; Close(); };
            Controls.AddRange(new Control[] { label, resolution, ok });
            AcceptButton = ok;
        }

        public bool Accepted { get; private set; }

        public int Resolution
        {
            get { return (int)resolution.Value; }
        }
    }
}
