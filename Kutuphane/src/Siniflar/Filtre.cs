/*
 * Filtre holds one filter condition (field, value, operator and flags) and renders it as text in
 * two ways. FiltreAciklamasi builds a readable Turkish sentence, while SqlOperatorveDeger builds
 * the operator-and-value part of a SQL-style condition as a LIKE pattern, numeric literal, quoted
 * string or #yyyy-MM-dd# date. The comparison operators pass their value through
 * KarsilastirmaDegeri. IslemStringIkilileri pairs each operator with a short label.
 */
using System;
using System.Globalization;
using Kutuphane.Siniflar;

namespace Kutuphane.Siniflar
{
    public class Filtre
    {
        public Guid Guid { get; set; }
        public string Tablo { get; set; }
        public string Alan { get; set; }
        public string Deger { get; set; }
        public Islemler Islem { get; set; }
        public MantiksalIslemler MantiksalIslem { get; set; }
        public int Sira { get; set; }
        public bool Aktif { get; set; }
        public bool Tersi { get; set; }
        public bool AramaFiltresiMi { get; set; }
        public bool BuyukKucukDuyarli { get; set; }
        public bool TamKelime { get; set; }

        /// <summary>
        /// Tersi switches each operator word to its negated form. For example, Alan "Ad", Islem
        /// IleBaslar, Tersi true and Deger "Al" give "Ad ile başlaMAZ Al". Esittir and
        /// EsittirString produce the same wording.
        /// </summary>
        public string FiltreAciklamasi
        {
            get
            {
                string sOp = string.Empty;
                switch (this.Islem)
                {
                    case Filtre.Islemler.Icerir:
                        sOp = Tersi ? "içerMEZ" : "içerir";
                        break;

                    case Filtre.Islemler.Esittir:
                    case Filtre.Islemler.EsittirString:
                        sOp = Tersi ? "eşit DEĞİLDİR" : "eşittir";
                        break;

                    case Filtre.Islemler.Kucuktur:
                        sOp = Tersi ? "küçük DEĞİLDİR" : "küçüktür";
                        break;

                    case Filtre.Islemler.Buyuktur:
                        sOp = Tersi ? "büyük DEĞİLDİR" : "büyüktür";
                        break;

                    case Filtre.Islemler.KucukEsittir:
                        sOp = Tersi ? "küçük veya eşit DEĞİLDİR" : "küçük veya eşittir";
                        break;

                    case Filtre.Islemler.BuyukEsittir:
                        sOp = Tersi ? "büyük veya eşit DEĞİLDİR" : "büyük veya eşittir";
                        break;

                    case Filtre.Islemler.IleBaslar:
                        sOp = Tersi ? "ile başlaMAZ" : "ile başlar";
                        break;

                    case Filtre.Islemler.IleBiter:
                        sOp = Tersi ? "ile bitMEZ" : "ile biter";
                        break;
                }

                // A null or empty Alan is shown as "Herhangi Alan", so the sentence always starts
                // with some field text.
                string sAlan = string.IsNullOrEmpty(this.Alan) ? "Herhangi Alan" : this.Alan;
                return (sAlan + " " + sOp + " " + this.Deger);
            }
        }
        /// <summary>
        /// Only the operator and value are returned, never the field name. This getter does not
        /// read Tersi, BuyukKucukDuyarli or TamKelime.
        /// </summary>
        public string SqlOperatorveDeger
        {
            get
            {
                // A number is never taken for a date. Otherwise TryParse uses the current culture, so
                // whether Deger counts as a date depends on the machine's regional settings; any
                // text it accepts takes the #date# branch below instead of the string path.
                DateTime dt = default;
                bool bDate = !decimal.TryParse(this.Deger, NumberStyles.Float, CultureInfo.InvariantCulture, out _) && DateTime.TryParse(this.Deger, out dt);
                // Single quotes are doubled so the value stays inside the quoted literals below,
                // e.g. O'Brien becomes O''Brien. A null Deger stays null, and the LIKE branches
                // then yield a pattern with no text, such as "LIKE '%%'".
                string sDeger = this.Deger?.Replace("'", "''");
                switch (this.Islem)
                {
                    // The LIKE branches always treat Deger as text, never as a number or date. The
                    // operator only decides where % goes: Icerir with "ab" gives "LIKE '%ab%'".
                    case Filtre.Islemler.Icerir:
                        return "LIKE '%" + sDeger + "%'";

                    case Filtre.Islemler.IleBaslar:
                        return "LIKE '" + sDeger + "%'";

                    case Filtre.Islemler.IleBiter:
                        return "LIKE '%" + sDeger + "'";
                    // EsittirString uses LIKE with no wildcards, so it compares as text, while
                    // Esittir may compare as a number or date.
                    case Filtre.Islemler.EsittirString:
                        return "LIKE '" + sDeger + "'";

                    // A date is written as #yyyy-MM-dd#, so any time of day in Deger is dropped.
                    // Anything else goes through KarsilastirmaDegeri, e.g. Deger "2.5" gives
                    // "=2.5".
                    case Filtre.Islemler.Esittir:
                        if (!bDate)
                            return "=" + KarsilastirmaDegeri(this.Deger);
                        else
                            return "=#" + dt.ToString("yyyy-MM-dd") + "#";

                    case Filtre.Islemler.Kucuktur:
                        if (!bDate)
                            return "<" + KarsilastirmaDegeri(this.Deger);
                        else
                            return "<#" + dt.ToString("yyyy-MM-dd") + "#";

                    case Filtre.Islemler.Buyuktur:
                        if (!bDate)
                            return ">" + KarsilastirmaDegeri(this.Deger);
                        else
                            return ">#" + dt.ToString("yyyy-MM-dd") + "#";

                    case Filtre.Islemler.KucukEsittir:
                        if (!bDate)
                            return "<=" + KarsilastirmaDegeri(this.Deger);
                        else
                            return "<=#" + dt.ToString("yyyy-MM-dd") + "#";

                    case Filtre.Islemler.BuyukEsittir:
                        if (!bDate)
                            return ">=" + KarsilastirmaDegeri(this.Deger);
                        else
                            return ">=#" + dt.ToString("yyyy-MM-dd") + "#";
                }
                // Reached only when Islem holds a value outside the named enum members.
                return string.Empty;
            }
        }

        /// <summary>
        /// Parsing uses the invariant culture with NumberStyles.Float, which allows no thousands
        /// separator. So "1e3" returns 1000, while "1,5" fails and is returned quoted as '1,5'. A
        /// null value returns an empty quoted literal.
        /// </summary>
        private static string KarsilastirmaDegeri(string sDeger)
        {
            if (decimal.TryParse(sDeger, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal d))
                return d.ToString(CultureInfo.InvariantCulture);
            return "'" + sDeger?.Replace("'", "''") + "'";
        }

        /// <summary>
        /// The underlying integers follow declaration order, from Icerir = 0 to EsittirString = 8.
        /// </summary>
        public enum Islemler
        {
            Icerir,
            Esittir,
            Kucuktur,
            Buyuktur,
            KucukEsittir,
            BuyukEsittir,
            IleBaslar,
            IleBiter,
            EsittirString
        }
        /// <summary>
        /// Neither getter in this class reads MantiksalIslem.
        /// </summary>
        public enum MantiksalIslemler
        {
            Ve,
            Veya
        }
        /// <summary>
        /// Each of the nine Islemler members appears once, with a symbol for ordered comparisons
        /// and a Turkish word for the text operators. The field is public, static and mutable, so
        /// any change to it is seen by every user.
        /// </summary>
        public static System.Collections.Generic.Dictionary<Filtre.Islemler, string> IslemStringIkilileri = new System.Collections.Generic.Dictionary<Filtre.Islemler, string>()
        {
            { Islemler.Icerir, "İçerir" },
            { Islemler.IleBaslar, "İle başlar" },
            { Islemler.IleBiter, "İle biter" },
            { Islemler.Kucuktur,"<" },
            { Islemler.Buyuktur,">" },
            { Islemler.BuyukEsittir,">=" },
            {Islemler.KucukEsittir,"<=" },
            { Islemler.Esittir,"=" },
            { Islemler.EsittirString,"Eşittir" }
        };


    }
}
