// Stand-in for the remote-help tool that the program starts from Pomoc -> "Zdalna pomoc techniczna":
// the real tool is an outside product that can't be had here, so this only opens a window saying so.
using System;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main()
    {
        Application.Run(new Form
        {
            Text = "Zdalna pomoc techniczna",
            Width = 420, Height = 140, StartPosition = FormStartPosition.CenterScreen,
            Controls = { new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Text = "Zastępstwo narzędzia zdalnej pomocy technicznej (stand-in for the remote-help tool)." } }
        });
    }
}
