/*
 * Shows the program code and the state of the current licence, and activates a licence text that
 * the user pastes in. DurumMetni turns a Lisans into a message, checking in turn for no licence, a
 * failed state, an expired period, and finally a paid or trial licence. Etkinlestir writes the
 * pasted text to Parser.LisansDosyasi and then calls Parser.Check. When Check returns null, the
 * file as it was before the attempt is written back, or removed if there was none.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GenericParser;
using Kutuphane.Siniflar;
using WebApi;

namespace Kutuphane.Formlar
{
    /// <summary>
    /// The licence dialog: the program code to send to the vendor, the licence's state and the
    /// activation with the licence text the vendor sends back.
    /// </summary>
    public class LisansKontrol : Form
    {
        internal readonly Label LblDurum = new Label { AutoSize = true, MaximumSize = new Size(440, 0) };
        internal readonly TextBox TxtLisans = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Size = new Size(440, 90) };
        internal readonly Button BtnEtkinlestir = new Button { Text = "Etkinleştir", AutoSize = true };

        public LisansKontrol()
        {
            Sabit.DiyalogHazirla(this, Sabit.ProgramBasligi + " Lisans");

            var akis = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
            // A null program code is shown as "-".
            akis.Controls.Add(new Label { Text = "Program Kodu: " + (Utils.GetProgramKodu() ?? "-"), AutoSize = true, Font = new Font("Segoe UI", 11F, FontStyle.Bold) });
            akis.Controls.Add(LblDurum);
            akis.Controls.Add(new Label { Text = "Program kodunuzla aldığınız lisans metnini aşağıya yapıştırın:", AutoSize = true });
            akis.Controls.Add(TxtLisans);
            akis.Controls.Add(BtnEtkinlestir);
            Controls.Add(akis);

            LblDurum.Text = DurumMetni(Sabit.Lisans);
            BtnEtkinlestir.Click += (s, e) => Etkinlestir();
        }

        internal static string DurumMetni(Lisans lisans)
        {
            // Order matters: a state other than Basarili is reported before the day count is
            // checked, and a KalanGun of 0 still counts as active. Example: a Paid licence with 30
            // days left and no modules yields "Lisanslı sürüm, 30 gün kaldı. Modüller: -".
            if (lisans == null) return "Geçerli bir lisans bulunamadı.";
            if (lisans.Durum != Durum.Basarili) return "Lisansınızda bir sorun var: " + lisans.Durum;
            if (lisans.KalanGun < 0) return "Lisans süreniz sona erdi.";
            return lisans is Paid paid
                ? $"Lisanslı sürüm, {lisans.KalanGun} gün kaldı. Modüller: " + (paid.Moduller.Count == 0 ? "-" : string.Join(", ", paid.Moduller))
                : $"Deneme sürümü, {lisans.KalanGun} gün kaldı.";
        }

        private void Etkinlestir()
        {
            // The earlier text, or null if there was no file, is kept so that a failed activation
            // can put it back.
            string eskiLisans = File.Exists(Parser.LisansDosyasi) ? File.ReadAllText(Parser.LisansDosyasi) : null;
            // Creates the folder first so the write succeeds on a first activation.
            Directory.CreateDirectory(Path.GetDirectoryName(Parser.LisansDosyasi));
            // The pasted text replaces the file before Parser.Check is called and stays only if
            // the check returns a licence.
            File.WriteAllText(Parser.LisansDosyasi, TxtLisans.Text.Trim());

            Lisans lisans = Parser.Check();
            if (lisans == null)
            {
                // A text that cannot be verified does not replace the licence saved before.
                if (eskiLisans == null) File.Delete(Parser.LisansDosyasi);
                else File.WriteAllText(Parser.LisansDosyasi, eskiLisans);
                Logger.Warn("Lisans etkinleştirilemedi");
                Sabit.MesajGoster("Lisans doğrulanamadı. Lisans metnini eksiksiz yapıştırdığınızdan emin olun.", Sabit.MesajTipi.Hata);
                return;
            }
            LblDurum.Text = DurumMetni(lisans);
            Logger.Info($"Lisans kaydedildi: {lisans.Durum}");
            // A licence that verifies but is in a failed state or expired is still kept, and a
            // warning is shown instead of a success message.
            Sabit.MesajGoster("Lisansınız kaydedildi: " + LblDurum.Text + "\nDeğişikliklerin etkinleşmesi için programı yeniden başlatın.",
                lisans.Durum == Durum.Basarili && lisans.KalanGun >= 0 ? Sabit.MesajTipi.Basarili : Sabit.MesajTipi.Uyari);
        }
    }
}
