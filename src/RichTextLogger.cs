/*
 * Appends colored lines to a rich text box and does nothing once the box is disposed.
 */
using System.Drawing;
using System.Windows.Forms;
namespace prirofen
{
    class RichTextLogger
    {
        private RichTextBox richTextBox;

        public RichTextLogger(RichTextBox richTextBox)
        {
            this.richTextBox = richTextBox;
        }

        public void Log(string line, Color color, bool writeLine = true)
        {
            if (!richTextBox.IsDisposed)
            {
                richTextBox.AppendRichText(line, color);
                if (writeLine) richTextBox.AppendRichText("\n", color);
                // Moving the caret to the end and scrolling keeps the newest line visible;
                // DoEvents then lets the box repaint during long work.
                richTextBox.SelectionStart = richTextBox.TextLength;
                richTextBox.ScrollToCaret();
                Application.DoEvents(); // update UI!
            }
        }
    }
}
