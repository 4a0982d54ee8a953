using System;
using System.Globalization;
using System.Windows.Forms;

namespace Belrilor.Windows.Forms
{
    /// <summary>
    /// A text box for a number, written in decimal or, with the prefix "0x", in hexadecimal.
    /// </summary>
    public class NumeralSystemTextBox : TextBox
    {
        /// <summary>
        /// Gets the number the text shows.
        /// </summary>
        /// <exception cref="FormatException">The text is no number.</exception>
        /// <exception cref="OverflowException">The number does not fit a long.</exception>
        public long Value
        {
            get
            {
                string text = Text.Trim();
                if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                {
                    return long.Parse(text.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
                }
                return long.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture);
            }
        }
    }
}
