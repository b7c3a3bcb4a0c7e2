using System.Windows.Forms;

namespace SunGraph
{
    /// <summary>
    /// A NumericUpDown that shows its value in the format given by TextFormat, e.g. "000.0" shows
    /// 10 as 010.0.
    /// </summary>
    public class NumericUpDownEx : NumericUpDown
    {
        private string textFormat;

        /// <summary>
        /// Format string for the shown value, as decimal.ToString takes it.
        /// </summary>
        public string TextFormat
        {
            get { return textFormat; }
            set { textFormat = value; UpdateEditText(); }
        }

        protected override void UpdateEditText()
        {
            string text = Value.ToString(TextFormat);
            ChangingText = true;
            Text = text;
        }
    }
}
