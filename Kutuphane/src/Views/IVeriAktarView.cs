/*
 * Contract for a tabbed step view: callers switch tabs, set the Ileri text and the Ileri/Geri
 * enabled states, and exchange a file location, a header flag, the loaded table and
 * field-to-column links.
 */
using System.Collections.Generic;
using System.Data;

namespace Kutuphane.Views
{
    public interface IVeriAktarView
    {
        int SeciliTabIndex { get; set; }
        string AktarilacakVeriTipi { get; set; }
        string IleriText { get; set; }
        string ExcelDosyasiKonumu { get; set; }
        bool IleriEnabled { get; set; }
        bool GeriEnabled { get; set; }
        bool SutunBasliklariIceriyor { get; set; }
        DataTable Tablo { get; set; }

        /// <summary>Veritabanı alanı -> Excel sütunu; boş metin alanın boş bırakıldığını gösterir.</summary>
        Dictionary<string, string> Baglantilar { get; set; }

        void Close();
    }
}
