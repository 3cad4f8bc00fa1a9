using System.Drawing;
using System.Windows.Forms;

namespace prirofen
{
    public static class RichTextBoxExtensions
    {
        /// <summary>
        /// Describes an extension to the RichTextBox class which allows color to be specified when text is appended; 
        /// allows for differential color coding of text
        /// </summary>
        /// <param name="box"></param>
        /// <param name="text"></param>
        /// <param name="color"></param>
        public static void AppendRichText(this RichTextBox box, string text, Color color)
        {
            // Collapsing the selection to the end makes the color apply only to the appended text.
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;

            box.SelectionColor = color;
            box.AppendText(text);
            // Restores the default color so later plain appends are not tinted.
            box.SelectionColor = box.ForeColor;
        }
    }

}
