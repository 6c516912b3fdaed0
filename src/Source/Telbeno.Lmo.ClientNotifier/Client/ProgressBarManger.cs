namespace Telbeno.Lmo.Client
{
    using System.Windows.Forms;

    /// <summary>
    /// Shows the left pane's marquee progress window
    /// </summary>
    public class ProgressBarManger
    {
        /// <summary>
        /// The progress window shown, or null
        /// </summary>
        private Form progressWindow;

        /// <summary>
        /// Shows the progress window
        /// </summary>
        /// <param name="isUndo">Whether the progress is of an undo</param>
        public void ShowProgressControl(bool isUndo)
        {
            this.ClearProgressControl();
            this.progressWindow = new Form
            {
                Text = isUndo ? "Undoing..." : "Working...",
                Width = 300,
                Height = 80,
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                StartPosition = FormStartPosition.CenterScreen,
                TopMost = true
            };
            this.progressWindow.Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Fill });
            this.progressWindow.Show();
        }

        /// <summary>
        /// Closes the progress window
        /// </summary>
        public void ClearProgressControl()
        {
            if (this.progressWindow != null)
            {
                this.progressWindow.Close();
                this.progressWindow = null;
            }
        }
    }
}
