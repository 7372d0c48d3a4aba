/*
 * Entity for a record with bibliographic fields, a Raf and Sira position, a KitapDurumu status,
 * and genres stored in KitapTuru as one semicolon-joined string.
 */
using System;

namespace WebApi.Entities
{
    public class Kitap : Entity<Kitap>
    {
        public string KitapAdi { get; set; }
        public Yazar Yazar { get; set; }
        public Yayinevi Yayinevi { get; set; }
        public string Barkod { get; set; }
        public string Isbn { get; set; }
        public string Resim { get; set; }
        public KitapDurumu KitapDurum { get; set; }
        public int SayfaSayisi { get; set; }
        public int BasimYili { get; set; }
        public string KitapTuru { get; set; }
        /// <summary>
        /// Returns null, not an empty array, when KitapTuru is null; SetTurler(null) stores an
        /// empty string instead.
        /// </summary>
        public string[] GetTurler() => KitapTuru?.Split(';');
        public void SetTurler(string[] Turler)
        {
            if (Turler == null) KitapTuru = string.Empty;
            else KitapTuru = string.Join(";", Turler);
        }

        public Raf Raf { get; set; }
        public int Sira { get; set; }
        public string OzelAlan { get; set; }
        public string Ozet { get; set; }
        public Kullanici Kullanici { get; set; }
        public DateTime KayitTarihi { get; set; }
        public enum KitapDurumu
        {
            /// <summary>
            /// Kayip is 0, so an unset KitapDurum defaults to Kayip.
            /// </summary>
            Kutuphane = 1, Okuyucu = 2, Kayip = 0
        }
    }
}
