using System.Windows.Forms;

namespace SunGraph
{
    /// <summary>
    /// Dialog in which the user edits the stored settings: colours, moon size, font and the rest.
    /// </summary>
    public class Colors : Form
    {
        public Colors()
        {
            Text = "Colors";
            Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = Properties.Settings.Default });
        }
    }
}
