/*
 * Accepts only odd window sizes and shows a message box otherwise; a negative odd value leaves
 * remainder -1 in C# and is rejected.
 */
using System.Windows.Forms;

namespace prirofen 
{
    class Validator
    {
        public bool ValidateWindowSize(int windowSize)
        {
            if (!(windowSize % 2 == 1))
            {
                MessageBox.Show("Window size must be an odd number. This is to allow for the focal token in the center, plus an even number of words on either side.");
                return false;
            }
            return true;
        }
    }
}
