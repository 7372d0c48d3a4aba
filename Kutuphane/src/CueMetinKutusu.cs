/*
 * Draws the cue string in gray text over an empty, unfocused text box after the normal handling of
 * message 15; setting the property only stores the string and invalidates the control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Kutuphane
{
  public class CueMetinKutusu : System.Windows.Forms.TextBox
  {
    private string _cueText;

    public string CueText
    {
      get
      {
        return _cueText;
      }

      set
      {
        _cueText = value;
        Invalidate();
      }
    }

    [System.Diagnostics.DebuggerStepThrough]
    protected override void WndProc(ref Message m)
    {
      base.WndProc(ref m);

      // Drawing after the base handler puts the cue over what it produced; it stops showing once
      // the box has focus or any text.
      if (m.Msg == 15 && !Focused && string.IsNullOrEmpty(Text) && !
          string.IsNullOrEmpty(CueText))
      {
        using (var g = CreateGraphics())
        {
          // A disabled box uses the Control system color as background instead of BackColor.
          TextRenderer.DrawText(g, CueText, Font, ClientRectangle,
              SystemColors.GrayText, Enabled ? BackColor :
              SystemColors.Control, TextFormatFlags.Default);
        }
      }
    }
  }
}
