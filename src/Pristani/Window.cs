/*
 * Hosts the landing view: the Spustit menu item opens a SetPristaniWindow dialog and, on OK,
 * replaces any running attempt with a new one on the local server. Arrow keys set three held-key
 * flags, and each press or release sends all three, so the server always sees the whole
 * combination. Keys are ignored when there is no attempt or it runs on autopilot.
 */
using System;
using System.Windows.Forms;

namespace PristaniNaMesici
{
    public partial class Window : Form
    {
        Pristani pristani;

        public Window()
        {
            InitializeComponent();

            KeyDown += KeyDown_;
            KeyUp += KeyUp_;
        }

        private void SpustitClick(object sender, EventArgs e)
        {
            SetPristaniWindow window = new SetPristaniWindow();
            if (window.ShowDialog() == DialogResult.OK)
            {
                // Disposing stops the old attempt's timer before the new one takes over the same
                // picture box.
                pristani?.Dispose();
                // The constructor already makes the start request and draws the first frame before
                // End is subscribed.
                pristani = new Pristani("http://localhost:8000", pictureBox, window.AutoPilot);
                pristani.End += End;
            }
            window.Dispose();
        }

        private void End(string s) => MessageBox.Show(s);

        bool up, left, right;
        private void KeyDown_(object sender, KeyEventArgs e)
        {
            if (pristani != null && !pristani.AutoPilot)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        up = true;
                        break;
                    case Keys.Left:
                        left = true;
                        break;
                    case Keys.Right:
                        right = true;
                        break;
                }
                // Any other key also lands here and resends the current flags unchanged.
                pristani.SetMotor(up, left, right);
            }
        }
        private void KeyUp_(object sender, KeyEventArgs e)
        {
            if (pristani != null && !pristani.AutoPilot)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        up = false;
                        break;
                    case Keys.Left:
                        left = false;
                        break;
                    case Keys.Right:
                        right = false;
                        break;
                }
                // Releasing one arrow clears only its flag, so other held arrows stay on in the
                // request.
                pristani.SetMotor(up, left, right);
            }
        }
    }
}
