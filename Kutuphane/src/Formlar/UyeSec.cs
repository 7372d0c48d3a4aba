/*
 * A dialog that lists members from the v_okuyucular view in a uiVeriTablosu grid and returns the
 * chosen member's id. A double-click, the Seç button or Enter (it is the accept button) runs
 * BtnSec_Click, which stores the id and closes with OK. The column layout is restored from
 * Tablo_UyeSec.json after loading and saved back there when the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Kutuphane.Siniflar;
using WebApi.DAL;
using WebApi.Entities;

namespace Kutuphane.Formlar
{
    /// <summary>
    /// Üye seçme penceresi: çift tıklanan ya da seçilip "Seç"e basılan üyenin id'si SecilenUyeId
    /// olur ve pencere OK ile kapanır.
    /// </summary>
    public class UyeSec : Form
    {
        /// <summary>
        /// Stays -1 unless a row was chosen, so callers should check for DialogResult.OK before
        /// using it.
        /// </summary>
        public int SecilenUyeId { get; private set; } = -1;

        private readonly uiVeriTablosu uiVeriTablosu1 = new uiVeriTablosu { Dock = DockStyle.Fill, Name = "uiVeriTablosu1" };
        private readonly Button btnSec = new Button { Name = "btnSec", Text = "Seç", Width = 100, Dock = DockStyle.Right };

        public UyeSec()
        {
            Text = "Üye Seç";
            Icon = Sabit._Icon;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(760, 450);
            MinimizeBox = false;
            BackColor = Color.White;
            KeyPreview = true;

            var pnlAlt = new Panel { Dock = DockStyle.Bottom, Height = 40, Padding = new Padding(5), BackColor = Color.FromArgb(242, 242, 242) };
            btnSec.Click += BtnSec_Click;
            pnlAlt.Controls.Add(btnSec);
            Controls.Add(uiVeriTablosu1);
            Controls.Add(pnlAlt);
            AcceptButton = btnSec;

            // Only one row can be selected, so SelectedRows[0] is the single choice.
            uiVeriTablosu1.TabloGridView.MultiSelect = false;
            uiVeriTablosu1.TabloGridView.CellDoubleClick += (s, e) =>
            {
                // RowIndex -1 is the header row, so double-clicking a column header picks nothing.
                if (e.RowIndex != -1)
                    BtnSec_Click(s, e);
            };
            // The handler is attached before Tablo is set, so it is in place whenever the
            // background load finishes.
            uiVeriTablosu1.veriTablosuArkaci.RunWorkerCompleted += VeriTablosuArkaci_RunWorkerCompleted;
            uiVeriTablosu1.Tablo = Database.DtVeriCek("SELECT * FROM v_okuyucular");
            FormClosing += (s, e) => DataGridAyarYoneticisi.DgDurumlariDegistir(uiVeriTablosu1.TabloGridView, "Tablo_UyeSec.json");
            Shown += (s, e) => uiVeriTablosu1.AramaKutusu.textBox_search.Focus();
        }

        private void VeriTablosuArkaci_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The TC column is hidden after the saved layout is applied, so for a user without the
            // TcGor permission it ends up hidden whatever the saved layout holds.
            DataGridAyarYoneticisi.DgDurumlariYerlestir(uiVeriTablosu1.TabloGridView, "Tablo_UyeSec.json", false);
            // T.C. kimlik numarası yalnızca görme yetkisi olana gösterilir.
            if (uiVeriTablosu1.TabloGridView.Columns.Contains("TC") && !Kullanici.AktifKullanici.YetkisiVarMi(Yetki.TcGor))
                uiVeriTablosu1.TabloGridView.Columns["TC"].Visible = false;
        }

        private void BtnSec_Click(object sender, EventArgs e)
        {
            if (uiVeriTablosu1.TabloGridView.SelectedRows.Count == 0)
            {
                Sabit.MesajGoster("Lütfen listeden bir üye seçin.", Sabit.MesajTipi.Uyari);
                return;
            }
            // The id is read from the first cell by grid index, so the view's first column must be
            // the member id.
            SecilenUyeId = Convert.ToInt32(uiVeriTablosu1.TabloGridView.SelectedRows[0].Cells[0].Value);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
