/*
 * Entity for a program user whose permission denials are stored encrypted in Kontrol.
 * Yetkisizlikler decrypts Kontrol with Sifreleyici and Utils.Pw and turns its first section into
 * Yetki objects, and YetkisiVarMi checks a requested Yetki against that list by its Value string.
 * Yetki supplies the named permission values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WebApi.Entities
{
    public class Kullanici : Entity<Kullanici>
    {
        /// <summary>
        /// One static slot shared by all code in the process.
        /// </summary>
        public static Kullanici AktifKullanici;
        public string Ad { get; set; }
        public string Sifre { get; set; }
        public DateTime KayitTarihi { get; set; }
        public string Kontrol { get; set; }

        public IList<Yetki> Yetkisizlikler()
        {
            var yetkisizlikListesi = new List<Yetki>();
            // Only the text before the first ';' is used, split on ','; e.g. a decrypted "Kitap
            // Sil,Yedekle;..." yields two denials. Each call decrypts again.
            Sifreleyici.Decrypt(Kontrol, Utils.Pw).Split(';')[0].Split(',').ToList().ForEach(yetkiStr => yetkisizlikListesi.Add(new Yetki(yetkiStr)));
            return yetkisizlikListesi;
        }
        public bool YetkisiVarMi(Yetki yetki)
        {
            // Matches on Value with case-sensitive string equality, so the stored names must equal
            // the Yetki strings exactly. Every path returns this value: true only when no denial
            // matches.
            var result = !Yetkisizlikler().Any(x => x.Value == yetki.Value);
            if (!result && yetki != Yetki.TcGor)
                return false;
            return result;
        }
    }

    public class Yetki
    {
        public Yetki(string value) => Value = value;
        public string Value { get; set; }
        /// <summary>
        /// Each property returns a new instance on every access, so instances compare equal only
        /// through Value, not by reference.
        /// </summary>
        public static Yetki Kitap => new Yetki("Kitap");
        public static Yetki KitapEkle => new Yetki("Kitap Ekle");
        public static Yetki KitapSil => new Yetki("Kitap Sil");
        public static Yetki KitapGoruntule => new Yetki("Kitap Görüntüle");
        public static Yetki Uye => new Yetki("Üye");
        public static Yetki UyeEkle => new Yetki("Üye Ekle");
        public static Yetki UyeSil => new Yetki("Üye Sil");
        public static Yetki TcGor => new Yetki("T.C. Kimlik Numaralarını Görüntüle");
        public static Yetki UyeGoruntule => new Yetki("Üye Görüntüle");
        public static Yetki Islem => new Yetki("İşlem");
        public static Yetki KitapVerme => new Yetki("Kitap Ver");
        public static Yetki KitapSuresiUzat => new Yetki("Kitap Süresi Uzat");
        public static Yetki KitapGeriAl => new Yetki("Kitap Geri Al");
        public static Yetki BarkodYazdir => new Yetki("Barkod Yazdır");
        public static Yetki Liste => new Yetki("Liste");
        public static Yetki ListeEkle => new Yetki("Liste Ekle");
        public static Yetki ListeYazdir => new Yetki("Liste Yazdır");
        public static Yetki Raporla => new Yetki("Raporla");
        public static Yetki Yedekle => new Yetki("Yedekle");
        public static Yetki GeriYukle => new Yetki("Yedekten Geri Yükle");
        public static Yetki Duzenle => new Yetki("Duzenle");
        public static Yetki Dolap => new Yetki("Dolap");
        public static Yetki Sinif => new Yetki("Sınıf");
        public static Yetki Tur => new Yetki("Tür");
        public static Yetki Yazar => new Yetki("Yazar");
        public static Yetki Yayinevi => new Yetki("Yayınevi");
        public static Yetki TopluVeriEkle => new Yetki("Toplu Veri Ekle");
        public static Yetki AyarlariDegistir => new Yetki("Ayarları Değiştir");
        public static Yetki KullaniciIslemleri => new Yetki("Kullanıcı İşlemleri");
    }
}
