// Stand-in for the Token cell value of the KryptonOutlookGrid library, which no registry here
// serves. A plain replacement written from the project's callers: a cell value whose text is
// what the grid shows.
namespace JDHSoftware.Krypton.Toolkit.KryptonOutlookGrid.CustomColumns
{
    public class Token
    {
        public Token()
        {
        }

        public Token(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        public override string ToString()
        {
            return Text ?? string.Empty;
        }
    }
}
