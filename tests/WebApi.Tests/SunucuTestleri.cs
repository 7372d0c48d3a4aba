/*
 * Runs end-to-end xUnit tests of the entity classes and the Database helpers against one shared
 * fixture server and data folder. KitapEkle and UyeEkle insert a book or a member together with
 * its linked author, publisher and class, and return the entity with its Id filled. Every test
 * creates its own rows under distinct names and then reads them back through GetById, Get or the
 * views. Because the data is shared, assertions filter by those names or ids rather than counting
 * whole tables.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using WebApi.DAL;
using WebApi.Entities;
using Xunit;

namespace WebApi.Tests
{
    public class SunucuTestleri : IClassFixture<SunucuFixture>
    {
        /// <summary>
        /// The constructor ignores the fixture, but asking for it makes xUnit create the fixture,
        /// and so start the server, before any test in this class runs.
        /// </summary>
        public SunucuTestleri(SunucuFixture sunucu) { }

        private static Kitap KitapEkle(string ad)
        {
            // The nested Add() calls insert the author and publisher first, and their returned ids
            // link the book to them. For the barcode, GetHashCode formatted "D10" has at least 10
            // digits. A negative value such as -42 gives "-0000000042", which is cut to
            // "-000000004" and becomes "1000000004", so the barcode is "8691000000004". A positive
            // 42 gives "8690000000042".
            var kitap = new Kitap
            {
                KitapAdi = ad,
                Barkod = "869" + Guid.NewGuid().GetHashCode().ToString("D10").Substring(0, 10).Replace("-", "1"),
                Yazar = new Yazar { Id = new Yazar { Ad = "Deneme Yazar" }.Add() },
                Yayinevi = new Yayinevi { Id = new Yayinevi { Ad = "Deneme Yayınevi" }.Add() },
                KitapDurum = Kitap.KitapDurumu.Kutuphane,
                Raf = new Raf { Id = -1 },
                KayitTarihi = DateTime.Today,
            };
            kitap.Add();
            return kitap;
        }

        private static Uye UyeEkle(string ad)
        {
            var uye = new Uye
            {
                Adi = ad,
                Soyadi = "Yılmaz",
                Sinif = new Sinif { Id = new Sinif { Ad = "5-A" }.Add() },
                Numarasi = "12",
                Cinsiyet = Uye.Cins.Kadın,
                DogumTarihi = new DateTime(2012, 3, 5),
                KayitTarihi = DateTime.Today,
            };
            uye.Add();
            return uye;
        }

        /// <summary>
        /// Formats both bounds as yyyy-MM-dd. Text in this format sorts in date order, which
        /// matters for the BETWEEN filters on the views.
        /// </summary>
        private static List<SQLiteParameter> Tarihler(DateTime baslangic, DateTime bitis) => new List<SQLiteParameter>
        {
            new SQLiteParameter("@BaslangicTarihi", baslangic.ToString("yyyy-MM-dd")),
            new SQLiteParameter("@BitisTarihi", bitis.ToString("yyyy-MM-dd")),
        };

        [Fact]
        public void KitapYazariVeYayineviyleKaydedilipOkunur()
        {
            int id = KitapEkle("Sınav Kitabı").Id;

            var okunan = new Kitap().GetById(id);
            Assert.Equal("Sınav Kitabı", okunan.KitapAdi);
            Assert.Equal("Deneme Yazar", okunan.Yazar.Ad);
            Assert.Equal("Deneme Yayınevi", okunan.Yayinevi.Ad);
        }

        [Fact]
        public void KitabinResmiKaydedilipOkunur()
        {
            var kitap = KitapEkle("Resimli Kitap");
            // An 8x8 JPEG is stored as Base64. Checking the decoded width afterwards proves the
            // image bytes survive the round trip, not just that the field is non-null.
            using (var resim = new Bitmap(8, 8))
            using (var ms = new MemoryStream())
            {
                resim.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                kitap.Resim = Convert.ToBase64String(ms.ToArray());
            }
            Assert.True(kitap.Update());

            var okunan = new Kitap().GetById(kitap.Id);
            using (var resim = Image.FromStream(new MemoryStream(Convert.FromBase64String(okunan.Resim))))
                Assert.Equal(8, resim.Width);
        }

        [Fact]
        public void ResimleEklenenKayitResmiyleOkunur()
        {
            string resim;
            using (var bitmap = new Bitmap(6, 6))
            using (var ms = new MemoryStream())
            {
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                resim = Convert.ToBase64String(ms.ToArray());
            }
            // Neither object gets a barcode, status, class or gender here. This shows a record
            // with only a few fields set still keeps its picture.
            var kitap = new Kitap { KitapAdi = "Kapaklı", Yazar = new Yazar { Id = new Yazar { Ad = "Deneme Yazar" }.Add() }, Yayinevi = new Yayinevi { Id = new Yayinevi { Ad = "Deneme Yayınevi" }.Add() }, Raf = new Raf { Id = -1 }, KayitTarihi = DateTime.Today, Resim = resim };
            var uye = new Uye { Adi = "Fotoğraflı", Soyadi = "Üye", KayitTarihi = DateTime.Today, Resim = resim };

            // Add() returns the new row's id, which goes straight into GetById.
            Assert.NotNull(new Kitap().GetById(kitap.Add()).Resim);
            Assert.NotNull(new Uye().GetById(uye.Add()).Resim);
        }

        [Fact]
        public void UyeSinifiylaKaydedilipOkunur()
        {
            var uye = UyeEkle("Ayşe");

            var okunan = new Uye().GetById(uye.Id);
            Assert.Equal("Ayşe", okunan.Adi);
            Assert.Equal("5-A", okunan.Sinif.Ad);
            Assert.Equal(new DateTime(2012, 3, 5), okunan.DogumTarihi);
        }

        [Fact]
        public void EmanetKitabiUyesiVeKullanicisiylaOkunur()
        {
            var kitap = KitapEkle("Emanet Kitabı");
            var uye = UyeEkle("Mehmet");
            var kullanici = new Kullanici { Ad = "görevli", Sifre = "x", Kontrol = "x", KayitTarihi = DateTime.Today };
            kullanici.Add();
            var emanet = new Emanet
            {
                Kitap = kitap,
                Uye = uye,
                Kullanici = kullanici,
                BaslangicTarihi = DateTime.Today,
                GetirilmesiGereken = DateTime.Today.AddDays(15),
            };
            emanet.Add();

            var okunan = new Emanet().GetById(emanet.Id);
            Assert.Equal("Emanet Kitabı", okunan.Kitap.KitapAdi);
            Assert.Equal("Mehmet", okunan.Uye.Adi);
            Assert.Equal("görevli", okunan.Kullanici.Ad);
            Assert.Null(okunan.BitisTarihi);
            // The bool selects whether the id is matched as a book (true) or a member (false).
            // Single() passes because the book and member are new and have just this one loan.
            Assert.Equal(emanet.Id, new Emanet().GetByUserOrBook(kitap.Id, true).Single().Id);
            Assert.Equal(emanet.Id, new Emanet().GetByUserOrBook(uye.Id, false).Single().Id);
        }

        [Fact]
        public void OdenmisCezaOdendiOkunur()
        {
            var emanet = new Emanet { Kitap = KitapEkle("Ceza Kitabı"), Uye = UyeEkle("Can"), BaslangicTarihi = DateTime.Today, GetirilmesiGereken = DateTime.Today };
            emanet.Add();
            // Two fines on the same loan differ only in Odenmedi. Add() returns each row's id for
            // the Durum checks below.
            int odendi = new Kasa { Uye = emanet.Uye, Emanet = emanet, Tutar = 2.5m, Odenmedi = false, Tarih = DateTime.Today }.Add();
            int odenmedi = new Kasa { Uye = emanet.Uye, Emanet = emanet, Tutar = 2.5m, Odenmedi = true, Tarih = DateTime.Today }.Add();

            // As the member form reads the fines.
            string Durum(int id) => Database.DtVeriCek("SELECT CASE kasa.odenmedi WHEN '' THEN 'ÖDENDİ' ELSE 'ÖDENMEDİ' END FROM kasa WHERE id = @id", new List<SQLiteParameter> { new SQLiteParameter("@id", id) }).Rows[0][0].ToString();
            Assert.Equal("ÖDENDİ", Durum(odendi));
            Assert.Equal("ÖDENMEDİ", Durum(odenmedi));

            // Paid later; a statement sent to the server runs once.
            Assert.True(new Kasa { Id = odenmedi, Uye = emanet.Uye, Emanet = emanet, Tutar = 2.5m, Odenmedi = false, Tarih = DateTime.Today }.Update());
            Assert.Equal("ÖDENDİ", Durum(odenmedi));
            // The statement has no WHERE clause of its own. It is given the id column paired with
            // @Id, and the anonymous object carries the row's id.
            new Kasa().UpdateWithSql(new SqlFetchModel("UPDATE kasa SET tutar = tutar + 1", new Dictionary<string, string> { { "id", "@Id" } }, new { Id = odenmedi }));
            // The amount was 2.5, so one run gives 3.5. Two runs would show 4.5.
            Assert.Equal(3.5, Convert.ToDouble(Database.DtVeriCek("SELECT tutar FROM kasa WHERE id = @id", new List<SQLiteParameter> { new SQLiteParameter("@id", odenmedi) }).Rows[0][0]));
        }

        [Fact]
        public void GorunumlerTarihAraligiylaOkunur()
        {
            var kitap = KitapEkle("Görünüm Kitabı");
            var uye = UyeEkle("Zeynep");
            // The loan started 20 days ago and was due 5 days ago, with no return date, so the
            // view should mark it as late ("Evet").
            new Emanet { Kitap = kitap, Uye = uye, BaslangicTarihi = DateTime.Today.AddDays(-20), GetirilmesiGereken = DateTime.Today.AddDays(-5) }.Add();
            var bugun = Tarihler(DateTime.Today.AddDays(-30), DateTime.Today);
            // This is a separate list so that @kitap and @uye are added only to the query that
            // uses them, not to bugun.
            var kayitlar = Tarihler(DateTime.Today.AddDays(-30), DateTime.Today);
            kayitlar.Add(new SQLiteParameter("@kitap", kitap.Id));
            kayitlar.Add(new SQLiteParameter("@uye", uye.Id));

            var emanetler = Database.DtVeriCek("SELECT * FROM v_emanet WHERE Kitap = 'Görünüm Kitabı' AND Verildi BETWEEN @BaslangicTarihi AND @BitisTarihi", bugun);
            Assert.Equal("Evet", emanetler.Rows.Cast<System.Data.DataRow>().Single()["Gecikti"]);
            // A window of the last 10 days does not contain the issue date 20 days back, so no row
            // comes back.
            Assert.Empty(Database.DtVeriCek("SELECT * FROM v_emanet WHERE Kitap = 'Görünüm Kitabı' AND Verildi BETWEEN @BaslangicTarihi AND @BitisTarihi", Tarihler(DateTime.Today.AddDays(-10), DateTime.Today)).Rows);
            Assert.Equal("Kütüphane", Database.DtVeriCek("SELECT Durum FROM v_kitaplar WHERE ID = @kitap AND [Kayıt Tarihi] BETWEEN @BaslangicTarihi AND @BitisTarihi", kayitlar).Rows[0][0]);
            Assert.Equal("KADIN", Database.DtVeriCek("SELECT Cinsiyet FROM v_okuyucular WHERE ID = @uye AND [Kayıt Tarihi] BETWEEN @BaslangicTarihi AND @BitisTarihi", kayitlar).Rows[0][0]);
            // The due date 5 days ago falls inside the 30-day window, and the borrower's first
            // name is read from v_kitapAl.
            Assert.Equal("Zeynep", Database.DtVeriCek("SELECT Ad FROM v_kitapAl WHERE Gereken BETWEEN @BaslangicTarihi AND @BitisTarihi AND Kitap = 'Görünüm Kitabı'", bugun).Rows[0][0]);
        }

        [Fact]
        public void BosSonucSutunlariylaGelir()
        {
            // No id is negative, so no rows come back. The test checks that the aliased columns,
            // including a bracketed name with a space and non-ASCII letters, are still present.
            var tablo = Database.DtVeriCek("SELECT id as No, ad as [Sınıf Adı] FROM siniflar WHERE id < 0");

            Assert.Empty(tablo.Rows);
            Assert.Equal(new[] { "No", "Sınıf Adı" }, tablo.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
        }

        [Fact]
        public void SqlIsleKomutlariCalistirir()
        {
            // Both INSERTs sit in one string. The count of 2 below shows that each statement ran.
            Assert.True(Database.SqlIsle("INSERT INTO dolaplar(ad) VALUES ('SqlIsle A');INSERT INTO dolaplar(ad) VALUES ('SqlIsle B');"));

            Assert.Equal(2, Database.DtVeriCek("SELECT * FROM dolaplar WHERE ad LIKE 'SqlIsle%'").Rows.Count);
            // A statement that fails, here because of an unknown table, yields false rather than
            // an exception.
            Assert.False(Database.SqlIsle("INSERT INTO olmayan_tablo VALUES (1)"));
        }

        [Fact]
        public void YedektenGeriYuklemeOncekiHaliGetirir()
        {
            new Tur { Ad = "Yedekten önce" }.Add();
            // Yedekle(null) returns the path of the backup file it wrote. A row added after the
            // backup should vanish once that file is restored.
            string yedek = Database.Yedekle(null);
            Assert.True(File.Exists(yedek));
            new Tur { Ad = "Yedekten sonra" }.Add();

            Assert.True(Database.GeriYukle(yedek));

            var turler = new Tur().Get().Select(t => t.Ad).ToList();
            Assert.Contains("Yedekten önce", turler);
            Assert.DoesNotContain("Yedekten sonra", turler);
        }

        [Fact]
        public void PostMultiHepsiniEkler()
        {
            Assert.True(new Sinif().InsertRange(new[] { new Sinif { Ad = "Toplu 1" }, new Sinif { Ad = "Toplu 2" } }));

            var siniflar = new Sinif().Get().Select(s => s.Ad).ToList();
            Assert.Contains("Toplu 1", siniflar);
            Assert.Contains("Toplu 2", siniflar);

            // A shelf with no cabinet; a book with no author fails the whole batch, and says so.
            Kitap Yeni(string ad, Yazar yazar) => new Kitap { KitapAdi = ad, Yazar = yazar, Yayinevi = new Yayinevi { Ad = "Toplu Yayınevi" }, Raf = new Raf { Ad = "Toplu Raf" }, KayitTarihi = DateTime.Today };
            // Publisher and shelf are given only by name, with no Id. The next line shows that the
            // shelf name is read back for the new book.
            Assert.True(new Kitap().InsertRange(new[] { Yeni("Toplu Kitap", new Yazar { Ad = "Toplu Yazar" }) }));
            Assert.Equal("Toplu Raf", Database.DtVeriCek("SELECT Raf FROM v_kitaplar WHERE [Adı] = 'Toplu Kitap'").Rows[0][0]);
            Assert.False(new Kitap().InsertRange(new[] { Yeni("Toplu Kitap 2", new Yazar { Ad = "Toplu Yazar" }), Yeni("Yazarsız", null) }));
            // The nested Sinif and Dolap are empty objects with no Id or name, and both batches
            // are expected to fail.
            Assert.False(new Uye().InsertRange(new[] { new Uye { Adi = "Toplu Üye", Sinif = new Sinif() } }));
            Assert.False(new Raf().InsertRange(new[] { new Raf { Ad = "Toplu Raf 2", Dolap = new Dolap() } }));
            // The first book of the failed batch is not present either, so nothing from that batch
            // was kept.
            Assert.Empty(Database.DtVeriCek("SELECT * FROM v_kitaplar WHERE [Adı] = 'Toplu Kitap 2'").Rows);
        }

        [Fact]
        public void DeleteWithSqlDolabinRaflariniSiler()
        {
            var dolap = new Dolap { Ad = "Silinecek Dolap" };
            // The id that Add() returns is stored on dolap so that the two shelves below link to
            // it.
            dolap.Id = dolap.Add();
            new Raf { Ad = "R1", Dolap = dolap }.Add();
            new Raf { Ad = "R2", Dolap = dolap }.Add();

            // The statement has no WHERE clause. It is given dolapId paired with @DolapId and the
            // cabinet's id, and afterwards no shelf may still point to that cabinet.
            new Raf().DeleteWithSql(new SqlFetchModel("DELETE FROM raflar", new Dictionary<string, string> { { "dolapId", "@DolapId" } }, new { DolapId = dolap.Id }));

            // ?. is used because some shelves have no cabinet.
            Assert.DoesNotContain(new Raf().Get(), r => r.Dolap?.Id == dolap.Id);
        }

        [Fact]
        public void AdiAyniKayitTekrarEklenmez()
        {
            int ilk = new Yayinevi { Ad = "Tek Yayınevi" }.Add();

            // Adding a publisher with a name that already exists returns the first row's id, and
            // Single below confirms there is still just one such row.
            Assert.Equal(ilk, new Yayinevi { Ad = "Tek Yayınevi" }.Add());
            Assert.Single(new Yayinevi().Get(), y => y.Ad == "Tek Yayınevi");
        }

        [Fact]
        public void HazirKitapTurleriJsondanOkunur()
        {
            var kitap = new HazirKitap();
            // A new HazirKitap reports an empty list, not null.
            Assert.Empty(kitap.GetKitapTurleri());
            kitap.SetKitapTurleri(new[] { "Roman", "Öykü" });

            // A round trip through Newtonsoft JSON must keep both genres in their order, since
            // Assert.Equal compares the sequences item by item.
            Assert.Equal(new[] { "Roman", "Öykü" }, Newtonsoft.Json.JsonConvert.DeserializeObject<HazirKitap>(Newtonsoft.Json.JsonConvert.SerializeObject(kitap)).GetKitapTurleri());
        }

        [Fact]
        public void KurulumKurumuVeYoneticiyiBirlikteKaydeder()
        {
            // One Kurulum carries both the institution record and the admin user. A single Add()
            // must store both, and it must return a value above zero.
            var kurulum = new Kurulum { Tanim = new Tanim { KurumAdi = "Deneme Okulu" }, Admin = new Kullanici { Ad = "admin", Sifre = "s", Kontrol = "k", KayitTarihi = DateTime.Today } };

            Assert.True(kurulum.Add() > 0);
            Assert.Contains(new Tanim().Get(), t => t.KurumAdi == "Deneme Okulu");
            Assert.Contains(new Kullanici().Get(), k => k.Ad == "admin");
        }
    }
}
