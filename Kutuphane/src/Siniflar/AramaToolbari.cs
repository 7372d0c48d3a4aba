using System;
using System.Windows.Forms;

namespace Kutuphane.Siniflar
{
    /// <summary>
    /// The search toolbar of a list: the text, the column to search in (or all of them) and the
    /// search button. The list that owns it does the search when AramaIstendi is raised.
    /// </summary>
    public class AramaToolbari : ToolStrip
    {
        public const string TumSutunlar = "Tüm Sütunlar";

        public ToolStripTextBox textBox_search = new ToolStripTextBox { Width = 220 };
        public ToolStripComboBox ComboBoxColumns = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ToolStripButton _buttonSearch = new ToolStripButton("Ara");

        /// <summary>
        /// Raised with the text in the box: the owner filters its rows by it.
        /// </summary>
        public event EventHandler AramaIstendi;

        public AramaToolbari()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            Items.AddRange(new ToolStripItem[] { new ToolStripLabel("Ara:"), textBox_search, ComboBoxColumns, _buttonSearch });
            _buttonSearch.Click += button_search_Click;
            textBox_search.Leave += textBox_search_Leave;
            textBox_search.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; button_search_Click(s, e); } };
            textBox_search.TextChanged += (s, e) => { if (Properties.Settings.Default.AramaEnterOlmadan) button_search_Click(s, e); };
            textBox_search.Enter += (s, e) => { if (Properties.Settings.Default.AramaMetniSec) textBox_search.SelectAll(); };
        }

        /// <summary>
        /// The column chosen in the box, or null for all columns.
        /// </summary>
        public string SeciliSutun => ComboBoxColumns.SelectedIndex > 0 ? ComboBoxColumns.SelectedItem.ToString() : null;

        /// <summary>
        /// Fills the column box with "all columns" followed by the given columns.
        /// </summary>
        public void SutunlariDoldur(System.Collections.Generic.IEnumerable<string> sutunlar)
        {
            string secili = SeciliSutun;
            ComboBoxColumns.Items.Clear();
            ComboBoxColumns.Items.Add(TumSutunlar);
            foreach (var sutun in sutunlar)
                ComboBoxColumns.Items.Add(sutun);
            int index = secili == null ? 0 : ComboBoxColumns.Items.IndexOf(secili);
            ComboBoxColumns.SelectedIndex = index < 0 ? 0 : index;
        }

        public void button_search_Click(object sender, EventArgs e)
        {
            AramaIstendi?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Leaving an emptied box clears the search.
        /// </summary>
        public void textBox_search_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBox_search.Text))
                AramaIstendi?.Invoke(this, EventArgs.Empty);
        }
    }
}
