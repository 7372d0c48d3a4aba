using System.Collections.Generic;

namespace GenericParser
{
    public enum Durum
    {
        Basarili,
        SaatDegistirilmis,
        LisansHatali,
        KaramListeyeEklenmis
    }

    /// <summary>
    /// The licence that Parser.Check verified. A plain Lisans is the trial; Paid is the bought one.
    /// </summary>
    public class Lisans
    {
        public Durum Durum { get; set; }

        /// <summary>
        /// Days until the licence ends; below 0 once it has ended.
        /// </summary>
        public int KalanGun { get; set; }
    }

    public class Paid : Lisans
    {
        /// <summary>
        /// The modules bought with the licence ("Ozellestirme", "CokluKullanici").
        /// </summary>
        public List<string> Moduller { get; set; } = new List<string>();
    }
}
