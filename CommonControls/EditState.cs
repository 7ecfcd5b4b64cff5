using System.Drawing;

namespace CommonControls
{
    /// <summary>
    /// The changed / not valid marking that every editor of this library shows in its background:
    /// a value that is not valid is shown in IsNotValidColor, else a changed value in
    /// IsChangedColor, else the editor's own colour.
    /// </summary>
    internal class EditState
    {
        public bool IsChanged;
        public bool IsNotValid;
        public Color IsChangedColor = Color.Yellow;
        public Color IsNotValidColor = Color.Red;

        public Color BackColor(Color normal)
        {
            if (IsNotValid)
                return IsNotValidColor;
            return IsChanged ? IsChangedColor : normal;
        }
    }
}
