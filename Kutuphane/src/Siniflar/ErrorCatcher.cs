/*
 * Marks form controls with one of two icons. One provider shows the yanlis icon and its message
 * when a check fails, and a second shows the dogru icon with a success message when it passes.
 * Every Catch overload ends in the four-argument one, which sets exactly one of the two messages
 * and clears the other. HasErrors reads back only the error provider.
 */
using System;
using System.Windows.Forms;
using Kutuphane.Properties;

namespace Kutuphane.Siniflar
{
    public class ErrorCatcher
    {
        private ErrorProvider ErrorProvider { get; set; }
        private ErrorProvider SuccessProvider { get; set; }

        public ErrorCatcher(Form parent)
        {
            ErrorProvider = new ErrorProvider();
            SuccessProvider = new ErrorProvider();
            // Both providers blink without stopping and are attached to the given form.
            SuccessProvider.BlinkStyle = ErrorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            SuccessProvider.ContainerControl = ErrorProvider.ContainerControl = parent;

            ErrorProvider.Icon = Resources.yanlis;
            SuccessProvider.Icon = Resources.dogru;
        }

        public void Clear(Control control)
        {
            ErrorProvider.SetError(control, string.Empty);
            SuccessProvider.SetError(control, string.Empty);
        }

        public void Catch(Control control, bool errorCond, string errorMsg, string successMsg)
        {
            // An empty string clears a provider's icon on that control, so each call leaves
            // exactly one icon showing.
            ErrorProvider.SetError(control, errorCond ? errorMsg : string.Empty);
            SuccessProvider.SetError(control, errorCond ? string.Empty : successMsg);
        }

        public void Catch(Control control, bool errorCond, string errorMsg)
        {
            Catch(control, errorCond, errorMsg, "Başarılı!");
        }

        public void Catch(Control control, bool errorCond)
        {
            Catch(control, errorCond, "Alan doğru bir şekilde doldurulmamış", "Başarılı!");
        }

        public bool HasErrors(Control.ControlCollection controls)
        {
            if (controls == null)
            {
                throw new ArgumentNullException(nameof(controls));
            }

            // Only the direct children in the given collection are checked, through a copy of it.
            // A control counts as failed while its error text is non-empty.
            foreach (Control control in new System.Collections.ArrayList(controls))
            {
                if (ErrorProvider.GetError(control).Length > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
