/*
 * Keeps a cue string and passes it to the native combo box through SendMessage whenever the
 * property is set or a new window handle is created, so the text is reapplied after handle
 * recreation.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Kutuphane
{
  public class CueComboBox : System.Windows.Forms.ComboBox
  {
    [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
    static extern nint SendMessage(
        nint hWnd, int msg, nint wp, string lp);

    string _cueText;
    public string CueText
    {
      get
      {
        return _cueText;
      }
      set
      {
        _cueText = value;
        updateCue();
      }
    }

    [System.Diagnostics.DebuggerStepThrough]
    void updateCue()
    {
      // Without a handle there is nothing to send to, and OnHandleCreated sends it later; a null
      // cue is skipped, leaving any earlier text on the native control.
      if (IsHandleCreated && _cueText != null)
        SendMessage(Handle, 0x1703, 0, _cueText);
    }

    protected override void OnHandleCreated(System.EventArgs e)
    {
      base.OnHandleCreated(e);
      updateCue();
    }
  }
}
