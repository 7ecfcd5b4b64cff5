/*
 * Checks the back colour that CommonControls.TextBox shows for its IsNotValid and IsChanged flags,
 * and that its TextChanged event carries the new text.
 */
using System.Collections.Generic;
using System.Drawing;
using Xunit;

namespace BaseLibraries.Tests
{
    public class TextBoxTests
    {
        /// <summary>Set up as the plug-ins' designer files do.</summary>
        private static CommonControls.TextBox NewTextBox()
        {
            // The three colours are kept distinct so that each state can be told apart from
            // BackColor alone.
            var box = new CommonControls.TextBox
            {
                IsChangedColor = Color.Yellow,
                IsNotValidColor = Color.Red,
            };
            // Honeydew is the editor's own colour, the one the box must return to once neither
            // flag is set.
            box.Properties.Appearance.BackColor = Color.Honeydew;
            box.Properties.Appearance.Options.UseBackColor = true;
            return box;
        }

        [Fact]
        public void NotValidWinsOverChanged_AndClearingBothGivesTheEditorsOwnColour()
        {
            // IsNotValid takes priority while both flags are on, and clearing one flag falls back
            // to the colour of the other.
            using (var box = NewTextBox())
            {
                Assert.Equal(Color.Honeydew, box.BackColor);
                box.IsChanged = true;
                Assert.Equal(Color.Yellow, box.BackColor);
                box.IsNotValid = true;
                Assert.Equal(Color.Red, box.BackColor);
                box.IsNotValid = false;
                Assert.Equal(Color.Yellow, box.BackColor);
                box.IsChanged = false;
                Assert.Equal(Color.Honeydew, box.BackColor);
            }
        }

        [Fact]
        public void TextChanged_CarriesTheNewText()
        {
            using (var box = NewTextBox())
            {
                var values = new List<string>();
                // e.Value holds the text after the change; setting it to empty must raise the
                // event too.
                box.TextChanged += (s, e) => values.Add(e.Value);
                box.Text = "12,5";
                box.Text = string.Empty;
                Assert.Equal(new[] { "12,5", string.Empty }, values);
            }
        }
    }
}
