/*
 * Pairs the SQL query for one screen or report with the table name its grid layout is stored
 * under. It turns a list of filters into either extra SQL conditions or a row-filter expression.
 * The static properties build a new Sayfa on every access, so filters or columns set on one
 * instance are not seen through the property again. GetSQL inserts active filters that name a
 * field into the query text. GetFilterString also handles free-text filters by searching every
 * column marked in Columns. StringToPage maps a label to one of the predefined pages.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace Kutuphane.Siniflar
{
    public class Sayfa
    {


        #region Properties
        public string Value { get; set; }
        /// <summary>
        /// TabloAdi values match the names in DataGridAyarYoneticisi's list, such as Liste1, so
        /// each page can find its stored grid layout.
        /// </summary>
        public string TabloAdi { get; set; }
        public static Sayfa Islemler => new Sayfa("SELECT * FROM v_emanet ORDER BY Verildi", "emanet");
        public static Sayfa Kitaplar => new Sayfa("SELECT * FROM v_kitaplar", "kitaplar");
        public static Sayfa Uyeler => new Sayfa("SELECT * FROM v_okuyucular", "okuyucular");
        public static Sayfa View1 => new Sayfa("SELECT (SELECT count(emanet.id) FROM emanet WHERE emanet.okuyucuID = v_okuyucular.ID AND emanet.baslangicTarihi BETWEEN @BaslangicTarihi AND @BitisTarihi ) AS [Okunan Kitap Sayısı], (SELECT sum(kitaplar.sayfaSayisi) FROM emanet INNER JOIN kitaplar ON emanet.kitapID = kitaplar.id WHERE emanet.okuyucuID = v_okuyucular.ID AND emanet.baslangicTarihi BETWEEN @BaslangicTarihi AND @BitisTarihi) AS [Okunan Sayfa Sayısı],v_okuyucular.* from v_okuyucular WHERE [Okunan Kitap Sayısı]>0 ORDER BY [Okunan Kitap Sayısı] DESC,[Okunan Sayfa Sayısı] DESC,v_okuyucular.\"Sınıfı\"", "Liste1");
        public static Sayfa View2 => new Sayfa("SELECT sum((SELECT count(emanet.id) FROM emanet WHERE emanet.okuyucuID = v_okuyucular.ID AND emanet.baslangicTarihi BETWEEN @BaslangicTarihi AND @BitisTarihi)) AS [Okunan Kitap Sayısı],sum(( SELECT sum(kitaplar.sayfaSayisi) FROM emanet INNER JOIN kitaplar ON emanet.kitapID = kitaplar.id WHERE emanet.okuyucuID = v_okuyucular.ID AND emanet.baslangicTarihi BETWEEN @BaslangicTarihi AND @BitisTarihi)) AS [Okunan Sayfa Sayısı], v_okuyucular.\"Sınıfı\" FROM v_okuyucular GROUP BY v_okuyucular.\"Sınıfı\" HAVING [Okunan Kitap Sayısı]>0 ORDER BY [Okunan Kitap Sayısı] DESC ,[Okunan Sayfa Sayısı] DESC, v_okuyucular.\"Sınıfı\"", "Liste2");
        public static Sayfa View3 => new Sayfa("SELECT (SELECT count(emanet.id) FROM emanet WHERE emanet.kitapID = v_kitaplar.ID AND emanet.baslangicTarihi BETWEEN @BaslangicTarihi AND @BitisTarihi) AS [Okunma Sayısı],v_kitaplar.* from v_kitaplar WHERE [Okunma Sayısı] >0 ORDER BY [Okunma Sayısı] DESC", "Liste3");
        public static Sayfa View4 => new Sayfa("SELECT * from v_emanet WHERE Gecikti = \"Evet\" AND Verildi BETWEEN @BaslangicTarihi AND @BitisTarihi ", "Liste4");
        public static Sayfa View5 => new Sayfa("SELECT * from v_emanet WHERE Gecikti <> \"Tamamlanmış\" AND Verildi BETWEEN @BaslangicTarihi AND @BitisTarihi", "Liste5");
        public static Sayfa View6 => new Sayfa("SELECT * from v_emanet WHERE \"Hasar Durumu\" = \"Hasarlı\"  AND Verildi BETWEEN @BaslangicTarihi AND @BitisTarihi ORDER BY Kitap", "Liste6");
        public static Sayfa View7 => new Sayfa("SELECT * FROM v_kitaplar WHERE Durum='Kayıp' AND \"Kayıt Tarihi\" BETWEEN @BaslangicTarihi AND @BitisTarihi ORDER BY \"Adı\"", "Liste7");
        public static Sayfa View8 => new Sayfa("SELECT okuyucular.tc As [TC],okuyucular.adi as [Adı],okuyucular.soyadi as [Soyadı],okuyucular.numarasi as [Numarası],siniflar.ad as [Sınıfı],sum(kasa.tutar )as [Toplam Borç] from kasa INNER JOIN okuyucular on kasa.okuyucuID=okuyucular.id LEFT JOIN emanet on emanet.id=kasa.emanetID LEFT JOIN kitaplar on kitaplar.id=emanet.kitapID LEFT JOIN siniflar ON okuyucular.sinifi= siniflar.id WHERE (kasa.odenmedi <> '' AND kasa.odenmedi IS NOT NULL) AND kasa.tarih BETWEEN @BaslangicTarihi AND @BitisTarihi GROUP BY okuyucular.id", "Liste8");
        public static Sayfa View9 => new Sayfa("SELECT * FROM v_kitaplar WHERE (Dolap IS NOT NULL OR Raf IS NOT NULL) AND \"Kayıt Tarihi\" BETWEEN @BaslangicTarihi AND @BitisTarihi ORDER BY Dolap,Raf,v_kitaplar.\"Raf Sıra\"", "Liste9");
        public static Sayfa View10 => new Sayfa("SELECT v_okuyucular.*,( SELECT count(emanet.id) FROM emanet WHERE emanet.okuyucuID = okuyucular.id AND emanet.baslangicTarihi BETWEEN @BaslangicTarihi AND @BitisTarihi) AS [Okuduğu Kitap Sayısı] FROM siniflar INNER JOIN okuyucular ON siniflar.id = okuyucular.sinifi INNER JOIN v_okuyucular ON okuyucular.id = v_okuyucular.ID ORDER BY siniflar.ad, [Okuduğu Kitap Sayısı] DESC", "Liste10");
        /// <summary>
        /// Maps each column name to whether free-text filters in GetFilterString search it. A
        /// filter with a named field is also skipped unless that field is a key here.
        /// </summary>
        public Dictionary<string, bool> Columns { get; set; } = new Dictionary<string, bool>();


        public Sayfa(string value, string tabloAdi)
        {
            Value = value;
            TabloAdi = tabloAdi;

        }

        /// <summary>
        /// Left null by the constructor. GetSQL treats null as no filters, but GetFilterString
        /// needs it set.
        /// </summary>
        public ObservableCollection<Filtre> Filtreler { get; set; }
        #endregion

        #region Methods
        public string GetSQL()
        {

            StringBuilder sql = new StringBuilder(Value);

            if (Filtreler == null || Filtreler.Count == 0)
            {
                return sql.ToString();
            }

            // filterCount is one more than the number of conditions written, so 1 means none yet.
            // That value decides between the opening keyword and a logical operator.
            int filterCount = 1;
            // The conditions go before GROUP BY / ORDER BY, in brackets, joined to a WHERE already there with AND.
            int son = new[] { Value.IndexOf("GROUP BY", StringComparison.Ordinal), Value.IndexOf("ORDER BY", StringComparison.Ordinal) }.Where(x => x >= 0).DefaultIfEmpty(Value.Length).Min();
            // The builder is cut at son, and the tail is appended back after the conditions.
            sql.Length = son;
            // A WHERE of the query itself stands outside every bracket; one inside a sub-query does not count.
            string taban = sql.ToString();
            int where = taban.LastIndexOf("WHERE", StringComparison.Ordinal);
            // Counting brackets before the last WHERE tells a top-level WHERE from one inside a
            // sub-query. In View1 the brackets before the outer WHERE balance, so filters join
            // with AND. In View10 the only WHERE lies inside an open sub-query, so a new WHERE is
            // added.
            bool whereVar = where >= 0 && taban.Take(where).Count(c => c == '(') == taban.Take(where).Count(c => c == ')');

            foreach (Filtre filtre in Filtreler)
            {
                // Filters without a field are free-text searches, which only GetFilterString
                // handles, so they are left out of the SQL.
                if (filtre.Aktif && (!string.IsNullOrEmpty(filtre.Alan)))
                {
                    if (filterCount == 1)
                    {
                        sql.Append(whereVar ? " AND (" : " WHERE (");
                    }

                    if (filterCount != 1)
                    {
                        // Each later condition is joined to the one before it by its own operator:
                        // Ve gives AND and anything else gives OR.
                        string mantiksalOperator = (filtre.MantiksalIslem == Filtre.MantiksalIslemler.Ve) ? "AND" : "OR";
                        sql.Append($" {mantiksalOperator} ");
                    }
                    // The field name is bracketed, and the operator-and-value text is inserted as
                    // given.
                    sql.Append($"[{filtre.Alan}] {filtre.SqlOperatorveDeger}");
                    filterCount++;
                }

            }
            // When no condition was written, no bracket was opened and the result equals Value.
            if (filterCount != 1)
            {
                sql.Append(") ");
            }
            // For example, one filter on Kitap for Islemler gives SELECT * FROM v_emanet  WHERE
            // ([Kitap] followed by its SqlOperatorveDeger text) ORDER BY Verildi, with the tail
            // after son restored at the end.
            return sql.Append(Value.Substring(son)).ToString();
        }

        public string GetFilterString()
        {
            StringBuilder sb = new StringBuilder();

            //Eğer hiçbir filtre yoksa direk çıkarıyoruz
            if (!Filtreler.Any(x => x.Aktif))
            {
                return string.Empty;
            }


            foreach (Filtre filtre in Filtreler)
            {
                if (filtre.Aktif)
                {
                    //Eğer manuel alan getirilmediyse yapılan aramaya göre filtre belirleniyor.
                    if (string.IsNullOrEmpty(filtre.Alan))
                    {

                        string filterStr = string.Empty;
                        foreach (KeyValuePair<string, bool> pair in Columns)
                        {
                            if (pair.Value)
                            {
                                // With TamKelime the whole value must match; otherwise it is
                                // wrapped in % to match anywhere. Single quotes are doubled so the
                                // value stays one string literal.
                                string valStr = (filtre.TamKelime) ? $"'{filtre.Deger?.Replace("'", "''")}'" : $"'%{filtre.Deger?.Replace("'", "''")}%'";
                                // Each marked column is converted to text so that numbers and
                                // dates can also be searched with Like.
                                filterStr += $"CONVERT([{pair.Key}], System.String) Like {valStr} OR ";
                            }

                        }
                        // When no column is marked, this filter adds nothing.
                        if (!string.IsNullOrEmpty(filterStr))
                        {
                            string mantiksalOperator = (filtre.MantiksalIslem == Filtre.MantiksalIslemler.Ve) ? "AND" : "OR";
                            // The trailing " OR " (4 characters) is cut off, and the alternatives
                            // are bracketed, with NOT in front when Tersi is set. For example,
                            // Deger Ali with columns Adı and Soyadı gives (CONVERT([Adı],
                            // System.String) Like '%Ali%' OR CONVERT([Soyadı], System.String) Like
                            // '%Ali%').
                            filterStr = $"{(sb.Length > 0 ? $" {mantiksalOperator} " : "")}{(filtre.Tersi ? "NOT " : "")}({filterStr.Substring(0, filterStr.Length - 4)})";
                            sb.Append(filterStr);
                        }
                    }
                    //Eğer filtre ayarlarından bir alan seçilmişse orayı kullanıyor
                    else
                    {
                        // A field that is not a key in Columns is skipped, whether or not it is
                        // marked for search.
                        if (!Columns.Any(x => x.Key == filtre.Alan))
                        {
                            continue;
                        }
                        string logicalOperator = (filtre.MantiksalIslem == Filtre.MantiksalIslemler.Ve) ? "AND" : "OR ";
                        string tersi = (filtre.Tersi) ? " NOT" : "";
                        // No operator is placed before the first written condition, since sb is
                        // still empty then.
                        string filterStr = $"{(sb.Length > 0 ? $" {logicalOperator}" : "")}{tersi} ([{filtre.Alan}] {filtre.SqlOperatorveDeger})";
                        sb.Append(filterStr);
                    }
                }
            }

            //Her filtre kendi mantıksal işlemiyle öncekilere bağlanır (ilk filtre hariç), GetSQL'deki gibi.
            return sb.ToString();
        }

        public static Sayfa StringToPage(string strSayfa)
        {
            // The first three labels are Turkish captions and the rest are View1 to View10. Any
            // other label falls back to Kitaplar.
            switch (strSayfa)
            {
                case "İşlemler":
                    return Islemler;
                case "Kitaplar":
                    return Kitaplar;
                case "Üyeler":
                    return Uyeler;
                case "View1":
                    return View1;
                case "View2":
                    return View2;
                case "View3":
                    return View3;
                case "View4":
                    return View4;
                case "View5":
                    return View5;
                case "View6":
                    return View6;
                case "View7":
                    return View7;
                case "View8":
                    return View8;
                case "View9":
                    return View9;
                case "View10":
                    return View10;
                default:
                    return Kitaplar;
            }
        }
        #endregion
    }
}
