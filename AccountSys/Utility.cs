using System.Drawing;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AccountSys
{
    /// <summary>
    /// The user32 calls the forms use to take "Close" off their system menu, the number checks of
    /// the text boxes, and the title band drawing of the forms written beside the first ones.
    /// </summary>
    public static class Utility
    {
        public enum SysCommands
        {
            SC_CLOSE = 0xF060
        }

        public enum MenuFlags
        {
            MF_REMOVE = 0x1000
        }

        [DllImport("user32")]
        public static extern int GetSystemMenu(int hWnd, int bRevert);

        [DllImport("user32")]
        public static extern int RemoveMenu(int hMenu, int nPosition, int wFlags);

        /// <summary>
        /// Digits with at most one decimal point, e.g. "12", "12." (while typing) or ".5"; no sign,
        /// exponent or spaces. Every text it accepts converts with Convert.ToDouble.
        /// </summary>
        public static bool IsNumeric(string text)
        {
            return Regex.IsMatch(text, @"^([0-9]+\.?[0-9]*|\.[0-9]+)$");
        }

        /// <summary>
        /// Draws the form's labels onto its title picture box, at their places relative to the box,
        /// since a label cannot be seen through it; Title is hidden so that it shows only once.
        /// </summary>
        public static void DrawLabels(Form form, PictureBox box, PaintEventArgs e)
        {
            foreach (Control c in form.Controls)
                if (c is Label)
                {
                    Label l = (Label)c;

                    if (l.Name == "Title") l.Visible = false;

                    e.Graphics.DrawString(l.Text, l.Font, new SolidBrush(l.ForeColor), l.Left - box.Left, l.Top - box.Top);
                }
        }

        /// <summary>Digits only, e.g. "12"; "3.5", "-1" and "" are not.</summary>
        public static bool IsInt(string text)
        {
            return Regex.IsMatch(text, "^[0-9]+$");
        }
    }
}
