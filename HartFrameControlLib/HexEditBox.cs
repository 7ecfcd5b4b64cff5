/*
 * A text box that lets through only hex digits, spaces and a few editing keys, and converts
 * between its text and a byte array. Reading Buffer splits the text with Split and parses each
 * part in Text2Buffer; writing Buffer formats bytes as two-digit pairs joined by Separator.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using ConvertersLib;
using System.Windows.Forms;

namespace HartFrameControlLib
{
    public class HexEditBox : TextBox
    {
        public static char Separator = ' ';

        public HexEditBox()
        {
            // subscribe to the KeyPress event
            this.KeyPress += new KeyPressEventHandler(EditBox_KeyPress);
        }

        private void EditBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lower-casing lets 'A' to 'F' pass the same range check as 'a' to 'f'.
            char keyChar = Char.ToLower(e.KeyChar);

            switch (keyChar)
            {
                // Ctrl+C, Ctrl+V and Ctrl+X arrive as these control characters, so clipboard
                // shortcuts keep working.
                case (char)3: // copy
                case (char)22: // paste
                case (char)24: // cut
                    e.Handled = false;
                    return;
            }

            if ((keyChar >= '0' && keyChar <= '9') ||
                (keyChar >= 'a' && keyChar <= 'f') ||
                (keyChar == ' ') ||
                (keyChar == '\b'))
            {
                // ok, handled by this control
                e.Handled = false;
                return;
            }

            // reject this key press
            e.Handled = true;
        }

        public byte[] Buffer
        {
            get { return Text2Buffer(this.Text); }
            set { this.Text = Buffer2Text(value); }
        }

        /// <summary>
        /// If any part is not valid hex, Byte.Parse throws FormatException and the result is an
        /// empty array, not a partial one.
        /// </summary>
        static public byte[] Text2Buffer(string text)
        {
            try
            {
                string[] numbers = Split(text);
                byte[] bytes = new byte[numbers.Length];
                int k = 0;
                foreach (string number in numbers)
                {
                    bytes[k++] = Byte.Parse(number, NumberStyles.HexNumber);
                }
                return bytes;
            }
            catch (FormatException)
            {
                return new byte[0];
            }
        }

        static public string Buffer2Text(byte[] buffer)
        {
            if (buffer != null)
            {
                // For {0x0A, 0xFF}, BitConverter gives "0A-FF", and replacing the dashes yields
                // "0A FF".
                return BitConverter.ToString(buffer).Replace("-", Separator.ToString());
            }
            return "";
        }

        static public string Buffer2Text(byte[] buffer, int length)
        {
            if (buffer != null)
            {
                return BitConverter.ToString(buffer, 0, length).Replace("-", Separator.ToString());
            }
            return "";
        }

        /// <summary>
        /// Collects non-space characters into pairs and treats runs of spaces as gaps. A lone digit
        /// cut off by a space or by the end of the text becomes its own part, stored with a '\0' as
        /// its second character. For example, "1 23 4" gives three parts.
        /// </summary>
        static public string[] Split(string text)
        {
            List<string> list = new List<string>();
            char[] chars = new char[2];
            int charCount = 0;
            for (int i = 0; i < text.Length; )
            {
                char ch = Char.ToLower(text[i]);
                if (ch != ' ')
                {
                    chars[charCount++] = ch;
                    if (charCount == 2)
                    {
                        list.Add(new String(chars));
                        charCount = 0;
                    }
                }
                else if (charCount > 0)
                {
                    // don't add leading spaces
                    chars[1] = '\0'; // nul terminate
                    list.Add(new String(chars));
                    charCount = 0;
                }
                // The end check comes after the increment, so a trailing lone digit is still
                // added.
                if (++i == text.Length && charCount > 0)
                {
                    chars[1] = '\0'; // nul terminate
                    list.Add(new String(chars));
                }
            }
            return list.ToArray();
        }
    }
}
