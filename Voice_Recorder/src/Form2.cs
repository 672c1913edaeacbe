/*
 * Shows a small fixed window whose label lists mainForm's hotkeys as plain text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Voice_Recorder
{
    /// <summary>
    /// The "Hotkeys" window: lists the hotkeys that mainForm registers.
    /// </summary>
    public class Form2 : Form
    {
        public Form2()
        {
            Label hotkeysLabel = new Label();
            hotkeysLabel.AutoSize = true;
            hotkeysLabel.Location = new Point(12, 12);
            // This text is not read from mainForm's key fields, so changing those keys needs a
            // matching change here.
            hotkeysLabel.Text = "Ctrl+F8 = Start\nCtrl+F9 = Pause/Resume\nCtrl+F10 = Stop";
            this.Controls.Add(hotkeysLabel);
            this.ClientSize = new Size(200, 70);
            this.Text = "Hotkeys";
        }
    }
}
