/*
 * Drives an Excel import wizard through its view, which holds the selected tab, the chosen file,
 * the loaded table and a map from database field names to Excel column names. ExcelToDataTable
 * fills the table from the file's first sheet, GetExcelSutunlari and GetVeritabaniSutunlari supply
 * both sides of the mapping, and HandleBeforeNextClicks moves between tabs and runs Aktar on the
 * last one. Aktar reads each mapped value through Deger, builds entities of the chosen type and
 * inserts them with one InsertRange per type. Loading a new file clears the mapping, since the old
 * column names may no longer exist.
 */
using Kutuphane.Siniflar;
using Kutuphane.Views;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using WebApi;
using WebApi.Entities;

namespace Kutuphane.Presenters
{
    public class VeriAktarPresenter
    {
        /// <summary>
        /// Listed first by GetExcelSutunlari so the user has a choice that maps a field to no Excel
        /// column.
        /// </summary>
        public const string BosSutun = "(boş bırak)";
        /// <summary>
        /// Index of the mapping tab; a forward step from it imports instead of changing tabs.
        /// </summary>
        private const int SonSayfa = 2;

        private readonly IVeriAktarView view;

        public VeriAktarPresenter(IVeriAktarView view)
        {
            this.view = view ?? throw new ArgumentNullException(nameof(view));
        }

        /// <summary>
        /// step is a tab offset, positive forward and negative back. A forward step from tab 1 with
        /// no loaded rows is refused, a forward step from the last tab runs the import, and
        /// otherwise the index moves unless it would drop below zero, e.g. tab 0 with step -1 stays
        /// on tab 0.
        /// </summary>
        public void HandleBeforeNextClicks(int step)
        {
            if (step > 0 && view.SeciliTabIndex == 1 && (view.Tablo == null || view.Tablo.Rows.Count == 0))
            {
                Sabit.MesajGoster("Excel dosyasında aktarılacak satır bulunamadı.", Sabit.MesajTipi.Uyari);
                return;
            }
            if (step > 0 && view.SeciliTabIndex == SonSayfa)
            {
                Aktar();
                return;
            }
            if (view.SeciliTabIndex + step >= 0)
                view.SeciliTabIndex += step;
        }

        /// <summary>
        /// Field names for the chosen data type. The first one is the required field that Aktar
        /// filters on, and KitapOlustur, UyeOlustur and the DOLAP-RAF branch look values up by
        /// these exact strings, so renaming one here breaks its mapping. An unknown type gives an
        /// empty array.
        /// </summary>
        public string[] GetVeritabaniSutunlari()
        {
            switch (view.AktarilacakVeriTipi)
            {
                case "KİTAP":
                    return new[] { "Kitap Adı", "Barkod", "ISBN", "Yazar", "Yayınevi", "Basım Yılı", "Sayfa Sayısı", "Türü", "Dolap", "Raf", "Raf Sıra", "Gruplandırma", "Özet" };
                case "ÜYE":
                    return new[] { "Adı", "Soyadı", "Sınıfı", "Numarası", "TC", "Telefon", "Doğum Tarihi", "Cinsiyet", "Gruplandırma", "Not" };
                case "SINIF":
                    return new[] { "Sınıf Adı" };
                case "DOLAP-RAF":
                    return new[] { "Dolap Adı", "Raf Adı" };
                case "TÜR":
                    return new[] { "Tür Adı" };
                case "YAZAR":
                    return new[] { "Yazar Adı" };
                case "YAYINEVİ":
                    return new[] { "Yayınevi Adı" };
            }
            return new string[0];
        }

        public string[] GetExcelSutunlari()
        {
            // BosSutun comes first, so the list is never empty, even before a table is loaded.
            var sutunlar = new List<string> { BosSutun };
            if (view.Tablo != null)
                sutunlar.AddRange(view.Tablo.Columns.Cast<DataColumn>().Select(x => x.ColumnName));
            return sutunlar.ToArray();
        }

        /// <summary>
        /// Excel dosyasının ilk sayfasını tabloya okur; boş satırlar atlanır. Başlık satırı yoksa ya da
        /// bir başlık boşsa sütun "Sütun N" adını alır.
        /// </summary>
        public void ExcelToDataTable()
        {
            // With no file chosen, the current table and mappings are left unchanged.
            if (string.IsNullOrEmpty(view.ExcelDosyasiKonumu))
                return;

            var tablo = new DataTable();
            try
            {
                using (var dosya = new FileStream(view.ExcelDosyasiKonumu, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    var sayfa = WorkbookFactory.Create(dosya).GetSheetAt(0);
                    // GetRow gives null for rows that are not stored in the sheet, so only the
                    // existing rows between FirstRowNum and LastRowNum are kept.
                    var satirlar = Enumerable.Range(sayfa.FirstRowNum, sayfa.LastRowNum - sayfa.FirstRowNum + 1).Select(sayfa.GetRow).Where(x => x != null).ToList();
                    // LastCellNum is one past the last cell index, so the widest row sets the
                    // column count; e.g. rows ending at cells 2 and 4 give 3 and 5, so the table
                    // gets 5 columns.
                    int sutunSayisi = satirlar.Count == 0 ? 0 : satirlar.Max(x => (int)x.LastCellNum);

                    // With headers, the first existing row names the columns and is skipped when
                    // rows are read.
                    var basliklar = view.SutunBasliklariIceriyor && satirlar.Count > 0 ? satirlar[0] : null;
                    for (int i = 0; i < sutunSayisi; i++)
                    {
                        string ad = basliklar == null ? string.Empty : HucreMetni(basliklar.GetCell(i));
                        // Empty or repeated header names fall back to the position; e.g. headers
                        // "Ad", "", "Ad" give "Ad", "Sütun 2", "Sütun 3".
                        if (ad.Length == 0 || tablo.Columns.Contains(ad))
                            ad = "Sütun " + (i + 1);
                        tablo.Columns.Add(ad);
                    }

                    foreach (var satir in satirlar.Skip(basliklar == null ? 0 : 1))
                    {
                        // Missing cells read as empty text, so every row has exactly sutunSayisi
                        // values.
                        var degerler = Enumerable.Range(0, sutunSayisi).Select(i => (object)HucreMetni(satir.GetCell(i))).ToArray();
                        // Rows whose cells are all empty are dropped.
                        if (degerler.Any(x => ((string)x).Length > 0))
                            tablo.Rows.Add(degerler);
                    }
                }
            }
            catch (Exception ex)
            {
                // A missing file or an unreadable workbook is logged and shown, and the view keeps
                // its previous table.
                Logger.Error(ex);
                Sabit.MesajGoster("Excel dosyası okunamadı: " + ex.Message, Sabit.MesajTipi.Hata);
                return;
            }

            // The mappings name the old table's columns, so they are cleared before the new table
            // is shown; Next is enabled only when at least one row was read.
            view.Baglantilar.Clear();
            view.Tablo = tablo;
            view.IleriEnabled = tablo.Rows.Count > 0;
        }

        private static string HucreMetni(ICell hucre)
        {
            if (hucre == null)
                return string.Empty;
            // A formula cell is read by the type of its cached result, so the value stored with
            // the last calculation is used and the formula is not evaluated.
            var tip = hucre.CellType == CellType.Formula ? hucre.CachedFormulaResultType : hucre.CellType;
            switch (tip)
            {
                case CellType.Numeric:
                    // Date-formatted numbers become yyyy-MM-dd text, and other numbers use the
                    // invariant culture, e.g. 3.5 stays "3.5" under a comma-decimal culture.
                    // Booleans become "True" or "False", and every other type gives empty text.
                    return DateUtil.IsCellDateFormatted(hucre)
                        ? hucre.DateCellValue?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                        : hucre.NumericCellValue.ToString(CultureInfo.InvariantCulture);
                case CellType.String:
                    return hucre.StringCellValue.Trim();
                case CellType.Boolean:
                    return hucre.BooleanCellValue.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Veritabanı alanına bağlanan Excel sütununun o satırdaki değeri; alan bağlanmamışsa boş metin.
        /// </summary>
        public string Deger(DataRow satir, string alan)
        {
            // The value is trimmed, so a cell holding only spaces counts as empty in Aktar's
            // first-field filter.
            return view.Baglantilar.TryGetValue(alan, out string sutun) && !string.IsNullOrEmpty(sutun)
                ? satir[sutun].ToString().Trim()
                : string.Empty;
        }

        /// <summary>
        /// Keeps the rows whose first field is non-empty, builds entities for the chosen type and
        /// inserts them. On success it reports the row count and closes the view; on failure the
        /// view stays open.
        /// </summary>
        private void Aktar()
        {
            string[] alanlar = GetVeritabaniSutunlari();
            // İlk alan (kitap adı, üye adı, dolap ya da ad) boş olan satırlar aktarılmaz.
            var satirlar = view.Tablo.Rows.Cast<DataRow>().Where(x => Deger(x, alanlar[0]).Length > 0).ToList();
            if (satirlar.Count == 0)
            {
                Sabit.MesajGoster("Aktarılacak satır yok: \"" + alanlar[0] + "\" alanına dolu bir Excel sütunu seçin.", Sabit.MesajTipi.Uyari);
                return;
            }

            bool sonuc;
            switch (view.AktarilacakVeriTipi)
            {
                case "KİTAP":
                    sonuc = new Kitap().InsertRange(satirlar.Select(KitapOlustur).ToList());
                    break;
                case "ÜYE":
                    sonuc = new Uye().InsertRange(satirlar.Select(UyeOlustur).ToList());
                    break;
                case "SINIF":
                    sonuc = new Sinif().InsertRange(satirlar.Select(x => new Sinif { Ad = Deger(x, alanlar[0]) }).ToList());
                    break;
                case "DOLAP-RAF":
                    // A row with no Raf Adı becomes a Dolap, and a row with one becomes a Raf that
                    // carries a Dolap holding only its name. Because "Dolap Adı" is the first
                    // field, rows without a cabinet name were already dropped. The
                    // non-short-circuit & runs both inserts even if the first fails, and sonuc is
                    // true only when both succeed.
                    sonuc = new Dolap().InsertRange(satirlar.Where(x => Deger(x, "Raf Adı").Length == 0).Select(x => new Dolap { Ad = Deger(x, "Dolap Adı") }).ToList())
                        & new Raf().InsertRange(satirlar.Where(x => Deger(x, "Raf Adı").Length > 0).Select(x => new Raf { Ad = Deger(x, "Raf Adı"), Dolap = new Dolap { Ad = Deger(x, "Dolap Adı") } }).ToList());
                    break;
                case "TÜR":
                    sonuc = new Tur().InsertRange(satirlar.Select(x => new Tur { Ad = Deger(x, alanlar[0]) }).ToList());
                    break;
                case "YAZAR":
                    sonuc = new Yazar().InsertRange(satirlar.Select(x => new Yazar { Ad = Deger(x, alanlar[0]) }).ToList());
                    break;
                case "YAYINEVİ":
                    sonuc = new Yayinevi().InsertRange(satirlar.Select(x => new Yayinevi { Ad = Deger(x, alanlar[0]) }).ToList());
                    break;
                default:
                    return;
            }

            if (!sonuc)
            {
                Sabit.MesajGoster("Veriler aktarılamadı.", Sabit.MesajTipi.Hata);
                return;
            }
            // The count is the number of rows passed to the insert.
            Sabit.MesajGoster(satirlar.Count + " satır aktarıldı.", Sabit.MesajTipi.Basarili);
            view.Close();
        }

        private Kitap KitapOlustur(DataRow satir)
        {
            string dolap = Deger(satir, "Dolap"), raf = Deger(satir, "Raf");
            // TryParse leaves 0 for empty or non-numeric text, so those fields are stored as 0.
            int.TryParse(Deger(satir, "Basım Yılı"), out int basimYili);
            int.TryParse(Deger(satir, "Sayfa Sayısı"), out int sayfaSayisi);
            int.TryParse(Deger(satir, "Raf Sıra"), out int sira);
            // Yazar, Yayinevi, Raf and Dolap are built holding only a name, and Raf is null when
            // both the cabinet and the shelf are empty. Each book starts with the Kutuphane
            // status, stamped with the current time and the active user.
            return new Kitap
            {
                KitapAdi = Deger(satir, "Kitap Adı"),
                Barkod = Deger(satir, "Barkod"),
                Isbn = Deger(satir, "ISBN"),
                Yazar = new Yazar { Ad = Deger(satir, "Yazar") },
                Yayinevi = new Yayinevi { Ad = Deger(satir, "Yayınevi") },
                BasimYili = basimYili,
                SayfaSayisi = sayfaSayisi,
                KitapTuru = Deger(satir, "Türü"),
                Raf = dolap.Length == 0 && raf.Length == 0 ? null : new Raf { Ad = raf, Dolap = new Dolap { Ad = dolap } },
                Sira = sira,
                OzelAlan = Deger(satir, "Gruplandırma"),
                Ozet = Deger(satir, "Özet"),
                KitapDurum = Kitap.KitapDurumu.Kutuphane,
                KayitTarihi = DateTime.Now,
                Kullanici = Kullanici.AktifKullanici
            };
        }

        private Uye UyeOlustur(DataRow satir)
        {
            // Upper-casing with Turkish rules turns "kadın" into "KADIN" and "erkek" into "ERKEK",
            // which the K and E prefix checks below match.
            string sinif = Deger(satir, "Sınıfı"), cinsiyet = Deger(satir, "Cinsiyet").ToUpper(new CultureInfo("tr-TR"));
            // Parsed in the current culture; on failure the date is DateTime.MinValue.
            DateTime.TryParse(Deger(satir, "Doğum Tarihi"), out DateTime dogumTarihi);
            // Text starting with K, or exactly "2", is Kadın; text starting with E, or exactly
            // "1", is Erkek; anything else is the enum's zero value.
            return new Uye
            {
                Adi = Deger(satir, "Adı"),
                Soyadi = Deger(satir, "Soyadı"),
                Sinif = sinif.Length == 0 ? null : new Sinif { Ad = sinif },
                Numarasi = Deger(satir, "Numarası"),
                TC = Deger(satir, "TC"),
                Telefon = Deger(satir, "Telefon"),
                DogumTarihi = dogumTarihi,
                Cinsiyet = cinsiyet.StartsWith("K") || cinsiyet == "2" ? Uye.Cins.Kadın : cinsiyet.StartsWith("E") || cinsiyet == "1" ? Uye.Cins.Erkek : 0,
                OzelAlan = Deger(satir, "Gruplandırma"),
                OkuyucuNot = Deger(satir, "Not"),
                KayitTarihi = DateTime.Now,
                Kullanici = Kullanici.AktifKullanici
            };
        }
    }
}
