/*
 * A dialog that OK closes with DialogResult.OK; AutoPilot then reports whether its Autopilot box
 * was ticked.
 */
using System.Windows.Forms;

namespace PristaniNaMesici
{
    public partial class SetPristaniWindow : Form
    {
        public SetPristaniWindow()
        {
            InitializeComponent();
        }

        public bool AutoPilot => autoPilotCheckBox.Checked;
    }
}
