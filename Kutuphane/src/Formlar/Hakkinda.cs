/*
 * About window that shows the running version and a description, and hides itself when it loses
 * focus.
 */
using System;
using System.Windows.Forms;

namespace Kutuphane.Formlar;

public partial class Hakkinda : Form
{
    public Hakkinda()
    {
        InitializeComponent();
        // Fills the {{year}} placeholder with the current year.
        lblAciklama.Text = lblAciklama.Text.Replace("{{year}}", DateTime.Now.Year.ToString());
    }

    private void Hakkinda_Load(object sender, EventArgs e)
    {
        lblSurum.Text = "Sürüm " + Program.Surum;
    }

    private void Hakkinda_Deactivate(object sender, EventArgs e)
    {
        // Hides rather than closes, so the form is not disposed.
        Hide();
    }

    private void panel1_Paint(object sender, PaintEventArgs e)
    {
    }
}
