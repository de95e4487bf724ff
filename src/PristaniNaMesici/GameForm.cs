/*
 * Runs a lunar landing view over a shared Game object: a WinForms timer drives each step,
 * advancing the Game from either the autopilot or the engine checkboxes, then refreshing the
 * labels and repainting the fuel bar and the landing panel. Keys only set or toggle the engine
 * checkboxes, so keyboard input reaches the Game through them on the next tick. The landing panel
 * paints in game units with y pointing up, either over a fixed 200 by 200 area or zoomed to fit
 * the lander and the pad. Game.StartAsync is called on load, and ticks do nothing until
 * Game.Started is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PristaniNaMesici
{
    public partial class GameForm : Form
    {

        /// <summary>
        /// Loaded once, when the form type is first used, from a path relative to the working
        /// directory; Image.FromFile throws if the file is absent.
        /// </summary>
        public static readonly Image LanderImage = Image.FromFile("lunar_lander.png");

        public readonly Game Game;
        /// <summary>
        /// All handlers read and write this one Game, which is passed in already built and never
        /// replaced.
        /// </summary>
        public GameForm(Game game)
        {
            InitializeComponent();
            Game = game;
        }

        private void GameForm_Load(object sender, EventArgs e)
        {
            // Shows the game's speed limit in a disabled box whose range is 0 to 1000, so a larger
            // value throws here. Setting checkBox_ai also fires its CheckedChanged handler, which
            // writes the same value back to the game.
            numericUpDown_speed_limit.Value = Game.MaxSpeed;
            checkBox_ai.Checked = Game.AutopilotActive;
            Game.StartAsync();    
        }

        /// <summary>
        /// The timer is enabled from the designer, so it can tick before StartAsync has finished,
        /// and the Started check covers that. Only the InAir state advances the game, but every
        /// tick that gets past the check refreshes the display.
        /// </summary>
        private void timer_ticks_Tick(object sender, EventArgs e)
        {
            if (!Game.Started)
                return;

            if (Game.CurrentState == Game.CurrentStateEnum.InAir)
            {
                if (checkBox_ai.Checked)
                {
                    Game.UpdateByAutopilot();
                }
                else
                {
                    // Engine flags go in the order up, right, left. Afterwards the checkboxes are
                    // set from the game's own flags, so they show whatever state the game kept
                    // after the update.
                    Game.UpdateAsync(checkBox_engine_up.Checked, checkBox_engine_right.Checked, checkBox_engine_left.Checked);

                    checkBox_engine_up.Checked = Game.EngineUp;
                    checkBox_engine_left.Checked = Game.EngineLeft;
                    checkBox_engine_right.Checked = Game.EngineRight;
                }
            }

            panel_fuel.Invalidate();
            label_fuel_val.Text = Game.Fuel.ToString();
            panel_landing.Invalidate();
            label_landing_distance_x.Text = "X: " + Game.DistanceToLandingCenterX;
            label_landing_distance_y.Text = "Y: " + Game.DistanceToGroundYBottom;
            label_speed_x.Text = "X: " + Game.Dx;
            label_speed_y.Text = "Y: " + Game.Dy;
            label_position_x.Text = "X: " + Game.X;
            label_position_y.Text = "Y: " + Game.Y;
        }

        private void panel_fuel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // A MaxFuel of zero draws an empty bar instead of dividing. The bar fills from the
            // bottom, so a full tank covers all 76 pixels of the panel. It is green while
            // EnoughFuelForSlowdown holds and red otherwise.
            float fuelRatio = Game.MaxFuel == 0f ? 0f : Game.Fuel / Game.MaxFuel;
            float fuelHeight = fuelRatio * panel_fuel.ClientSize.Height;

            g.FillRectangle(Game.EnoughFuelForSlowdown ? Brushes.Green : Brushes.Red, 0, panel_fuel.ClientSize.Height - fuelHeight, panel_fuel.ClientSize.Width, fuelHeight);

        }

        /// <summary>
        /// W or Up, D or Right, and A or Left tick their engine box while held, and KeyUp clears
        /// it. The form has KeyPreview set, so these keys arrive even when a control has focus.
        /// </summary>
        private void GameForm_KeyDown(object sender, KeyEventArgs e)
        {
            Keys KeyCode = e.KeyCode;

            if (KeyCode == Keys.W || KeyCode == Keys.Up)
                checkBox_engine_up.Checked = true;
            if (KeyCode == Keys.D || KeyCode == Keys.Right)
                checkBox_engine_right.Checked = true;
            if (KeyCode == Keys.A || KeyCode == Keys.Left)
                checkBox_engine_left.Checked = true;
        }

        private void GameForm_KeyUp(object sender, KeyEventArgs e)
        {
            Keys KeyCode = e.KeyCode;

            if (KeyCode == Keys.W || KeyCode == Keys.Up)
                checkBox_engine_up.Checked = false;
            if (KeyCode == Keys.D || KeyCode == Keys.Right)
                checkBox_engine_right.Checked = false;
            if (KeyCode == Keys.A || KeyCode == Keys.Left)
                checkBox_engine_left.Checked = false;

            // I, L and J toggle on release instead, so one press latches an engine on or off until
            // it is pressed again.
            if (KeyCode == Keys.I)
                checkBox_engine_up.Checked = !checkBox_engine_up.Checked;
            if (KeyCode == Keys.L)
                checkBox_engine_right.Checked = !checkBox_engine_right.Checked;
            if (KeyCode == Keys.J)
                checkBox_engine_left.Checked = !checkBox_engine_left.Checked;
        }

        private void panel_landing_Paint(object sender, PaintEventArgs e)
        {
            Graphics gr = e.Graphics;

            // Moves the origin to the panel's bottom and flips y so altitude grows upward. Because
            // each later transform call is prepended, points are scaled before they are flipped.
            gr.TranslateTransform(0, panel_landing.ClientSize.Height);
            gr.ScaleTransform(1, -1);

            if (checkBox_zoom.Checked)
            {
                gr.TranslateTransform(Game.LandingCenter, 0);

                float panelWidth = panel_landing.ClientSize.Width;
                float panelHeight = panel_landing.ClientSize.Height;
                double m1 = (double)panelWidth / panelHeight;
                double m2 = (double)panelHeight / panelWidth;

                float currWidth = 2 * Game.DistanceToLandingCenterX;
                float m2_height = (float)(m2 * currWidth);
                float currHeight = Game.Y + 20;
                float m1_width = (float)(m1 * currHeight);
                // currWidth is the horizontal span (twice the distance to the pad) and currHeight
                // the vertical span (altitude plus 20). Whichever span needs more room sets the
                // scale. Example: on a 465x405 panel with DistanceToLandingCenterX 50 and Y 80,
                // both spans are 100. Then m2_height is 87.1, so heightMode is false, and both
                // ratios come out near 0.247.
                bool heightMode = currHeight <= m2_height;

                float ratioW = (heightMode ? currWidth : m1_width) / panelWidth;
                float ratioH = (heightMode ? m2_height : currHeight) / panelHeight;

                gr.ScaleTransform(1f / ratioW, 1f / ratioH);
            }
            else
            {
                float panelWidth = panel_landing.ClientSize.Width;
                float panelHeight = panel_landing.ClientSize.Height;
                // Without zoom, a fixed 200 by 200 world area is stretched over the whole panel,
                // so the x and y scales differ whenever the panel is not square.
                float ratioW = 200f / panelWidth;
                float ratioH = 200f / panelHeight;

                gr.ScaleTransform(1f / ratioW, 1f / ratioH);
            }

            Pen Green = Pens.Green;
            Pen Gray = Pens.Gray;
            Pen Red = Pens.Red;


            // Height lines
            if (checkBox_height_lines.Checked)
            {
                // Spacing comes from numericUpDown_height_lines (10 to 1000 in steps of 10), and
                // the first line sits one spacing above the ground. When zoomed, the lines reach
                // 40 above the lander and span x from -1000 to 1000.
                float height = checkBox_zoom.Checked ? Game.Y + 40 : 200;
                int distance = (int)numericUpDown_height_lines.Value;
                int startRange = checkBox_zoom.Checked ? -1000 : 0;
                int endRange = checkBox_zoom.Checked ? 1000 : 200;
                for (int altitude = distance; altitude <= height; altitude += distance)
                    gr.DrawLine(Pens.LightGray, startRange, altitude, endRange, altitude);
            }

            // Navigation lines
            if (checkBox_navigation_lines.Checked)
            {
                // Draws vertical lines at the pad's outer edges in gray and its inner bounds in
                // green, reaching 20 above the lander when zoomed.
                float height = checkBox_zoom.Checked ? Game.Y + 20 : 200;
                gr.DrawLine(Gray, Game.LandingLeft, 0, Game.LandingLeft, height);
                gr.DrawLine(Green, Game.LandingLeftCenter, 0, Game.LandingLeftCenter, height);
                gr.DrawLine(Gray, Game.LandingRight, 0, Game.LandingRight, height);
                gr.DrawLine(Green, Game.LandingRightCenter, 0, Game.LandingRightCenter, height);
            }

            // The ground line is red outside LandingLeft to LandingRight, gray between each outer
            // edge and its inner bound, and green across the inner span. Its ends match the
            // height-line extent.
            int left = checkBox_zoom.Checked ? -1000 : 0;
            int right = checkBox_zoom.Checked ? 1000 : 200;
            // Horizontal lines
            gr.DrawLine(Red,    left, 0, Game.LandingLeft, 0);
            gr.DrawLine(Gray,   Game.LandingLeft, 0, Game.LandingLeftCenter, 0);
            gr.DrawLine(Green,  Game.LandingLeftCenter, 0, Game.LandingRightCenter, 0);
            gr.DrawLine(Gray,   Game.LandingRightCenter, 0, Game.LandingRight, 0);
            gr.DrawLine(Red,    Game.LandingRight, 0, right, 0);

            // Draw lander
            gr.DrawImage(LanderImage, Game.X - Game.SizeFromCenterX, Game.Y - Game.SizeFromCenterY, Game.SizeTotalX, Game.SizeTotalY);
        }

        /// <summary>
        /// Keeps Game.AutopilotActive matching the box, while the tick handler reads the box itself
        /// to choose the update path.
        /// </summary>
        private void checkBox_ai_CheckedChanged(object sender, EventArgs e)
        {
            Game.AutopilotActive = checkBox_ai.Checked;
        }
    }
}
