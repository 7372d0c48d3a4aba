/*
 * Maps the kitaplar table and adds pictures. A book's image travels as a base64 string in Resim
 * and is stored and read through the Resim class under the book's id rather than in the table.
 * InsertRangeAsync imports many books on one shared connection and transaction. For each book it
 * creates or finds the cabinet, shelf, author and publisher through their repositories before
 * inserting the book, so one failure undoes the whole batch.
 */
using Dapper;
using log4net;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace WebApi.DAL
{
    public class KitapRepository : GenericRepository<Entities.Kitap>
    {
        protected override string TableName => "kitaplar";

        protected override string SelectSql => @"SELECT * FROM kitaplar k 
                            LEFT JOIN yazarlar yz ON k.yazarID = yz.id
                            LEFT JOIN yayinevleri ye ON k.yayineviID = ye.id
                            LEFT JOIN raflar r ON k.rafid = r.id
                            LEFT JOIN personel p ON k.ekleyen = p.id ";

        protected override string InsertSql => $@"INSERT INTO kitaplar (barkod,isbn,ozelAlan,kitapAdi,yazarID,yayineviID,basimYili,
                         sayfaSayisi,kitapTuru,kitapDurum,ozet,rafid,sira,kayitTarihi,ekleyen)
                         VALUES (@Barkod,@Isbn,@OzelAlan,@KitapAdi,@YazarId,@YayineviId,@BasimYili,@SayfaSayisi,
                         @KitapTuru,@KitapDurum,@Ozet,@RafId,@Sira,@KayitTarihi,@Ekleyen)";

        protected override string UpdateSql => $@"UPDATE kitaplar SET
                         barkod=@Barkod,isbn=@Isbn,ozelAlan=@OzelAlan,kitapAdi=@KitapAdi,
                         yazarID=@YazarId,yayineviID=@YayineviId,basimYili=@BasimYili,sayfaSayisi=@SayfaSayisi,
                         kitapTuru=@KitapTuru,kitapDurum=@KitapDurum,ozet=@Ozet,rafid=@RafId,sira=@Sira,
                         kayitTarihi=@KayitTarihi,ekleyen=@Ekleyen WHERE id=@Id";

        /// <summary>
        /// Order matches the tables in SelectSql: kitaplar, yazarlar, yayinevleri, raflar,
        /// personel.
        /// </summary>
        protected override Type[] GetRelations() => new Type[] { typeof(Entities.Kitap),typeof(Entities.Yazar), typeof(Entities.Yayinevi), typeof(Entities.Raf), typeof(Entities.Kullanici) };

        /// <summary>
        /// A missing author, publisher or shelf gives a null id, and a null OzelAlan becomes an
        /// empty string. KitapDurum is stored as its integer value and KayitTarihi as invariant
        /// yyyy-MM-dd. Ekleyen falls back to the active user's id.
        /// </summary>
        protected override object GetParameters(Entities.Kitap entity)
        {
            return new
            {
                entity?.Id,
                entity.Barkod,
                entity.Isbn,
                OzelAlan = entity.OzelAlan ?? string.Empty,
                entity.KitapAdi,
                YazarId = entity.Yazar?.Id,
                YayineviId = entity.Yayinevi?.Id,
                entity.BasimYili,
                entity.SayfaSayisi,
                entity.KitapTuru,
                KitapDurum = (int)entity.KitapDurum,
                entity.Ozet,
                RafId = entity.Raf?.Id,
                entity.Sira,
                KayitTarihi = entity.KayitTarihi.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                Ekleyen = entity.Kullanici?.Id ?? Entities.Kullanici.AktifKullanici?.Id
            };
        }

        /// <summary>
        /// The returned id is also stored on the entity, so the caller's object carries it. If
        /// Resim is not valid base64 image data, the picture step throws after the row already
        /// exists.
        /// </summary>
        public override async Task<int> InsertAsync(Entities.Kitap entity)
        {
            // The picture is filed under the id the new row gets.
            entity.Id = await base.InsertAsync(entity).ConfigureAwait(false);
            if (!string.IsNullOrEmpty(entity.Resim))
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(Convert.FromBase64String(entity.Resim)))
                using (System.Drawing.Image img = System.Drawing.Image.FromStream(ms))
                {
                    // Image.FromStream yields a Bitmap for raster images, which this cast relies
                    // on.
                    new Resim().Kaydet(Resim.Konum.Kitap, (System.Drawing.Bitmap)img, entity.Id);
                }
            }
            return entity.Id;
        }

        /// <summary>
        /// The picture is saved before the row is updated, so a failed update still leaves the new
        /// picture stored. An empty Resim leaves the stored picture as it is.
        /// </summary>
        public override async Task UpdateAsync(Entities.Kitap entity)
        {
            if (!string.IsNullOrEmpty(entity.Resim))
            {
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(entity.Resim)))
                using (System.Drawing.Image img = System.Drawing.Image.FromStream(ms))
                {
                    new Resim().Kaydet(Resim.Konum.Kitap, (System.Drawing.Bitmap)img, entity.Id);
                }
            }
            await base.UpdateAsync(entity).ConfigureAwait(false);
        }

        /// <summary>
        /// A stored picture is re-encoded as JPEG before going into Resim, so a picture saved in
        /// another format comes back as JPEG.
        /// </summary>
        public override async Task<Entities.Kitap> GetAsync(int Id)
        {
            var entity = await base.GetAsync(Id).ConfigureAwait(false);
            using (MemoryStream ms = new MemoryStream())
            using (System.Drawing.Image img = new Resim().Al(Resim.Konum.Kitap, Id))
            {
                if (img != null)
                {
                    img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                    entity.Resim = Convert.ToBase64String(ms.ToArray());
                }
            }
            return entity;
        }

        /// <summary>
        /// Imports books in one transaction on a connection shared by this and the helper
        /// repositories, and returns how many books were inserted. Any failure is logged, rolled
        /// back and rethrown, so a batch goes in whole or not at all.
        /// </summary>
        public override async Task<int> InsertRangeAsync(IEnumerable<Entities.Kitap> entities)
        {
            if (entities == null)
            {
                throw new ArgumentNullException("entities");
            }

            SQLiteConnection conn = CreateConnection();

            DolapRepository dolapRepository = new DolapRepository { SQLiteConnection = conn };
            RafRepository rafRepository = new RafRepository { SQLiteConnection = conn };
            YazarRepository yazarRepository = new YazarRepository { SQLiteConnection = conn };
            YayineviRepository yayineviRepository = new YayineviRepository { SQLiteConnection = conn };

            // This repository's own inserts, including the book insert below, go through the same
            // connection that holds the transaction.
            SQLiteConnection = conn;

            SQLiteTransaction transaction = conn.BeginTransaction();

            int effectedCount = 0;

            try
            {
                foreach (var entity in entities)
                {
                    if (entity.Raf == null)
                    {
                        // Id -1 marks no shelf: the cabinet and shelf steps are skipped and RafId
                        // -1 is written with the book.
                        entity.Raf = new Entities.Raf { Id = -1 };
                    }
                    if (entity.Raf.Id != -1)
                    {
                        // A shelf with no cabinet goes in the cabinet with no name, as the import sends it.
                        if (entity.Raf.Dolap == null)
                        {
                            entity.Raf.Dolap = new Entities.Dolap { Ad = string.Empty };
                        }
                        // The cabinet is then found by name, so its id is right whether the insert
                        // added a row or one already existed. With two cabinets of one name, the
                        // first returned is used.
                        await dolapRepository.InsertAsync(entity.Raf.Dolap).ConfigureAwait(false);
                        var dolaplar = await dolapRepository.GetAsync(
                            new Dictionary<string, string> { { "ad", "@Ad" } },
                            new { entity.Raf.Dolap.Ad }).ConfigureAwait(false);
                        int DolapId = dolaplar.First().Id;

                        entity.Raf.Dolap.Id = DolapId;
                        // Raflar inserts skip an existing name and cabinet pair. Two books on
                        // shelf "A" in the same cabinet therefore share one shelf row: the second
                        // insert adds nothing, and the lookup returns the first row's id.
                        await rafRepository.InsertAsync(entity.Raf).ConfigureAwait(false);

                        entity.Raf.Id = (await rafRepository.GetAsync(
                            new Dictionary<string, string> { { "ad", "@Ad" }, { "dolapid", "@DolapId" } },
                            new { entity.Raf.Ad, DolapId }).ConfigureAwait(false)).First().Id;
                    }

                    // The author is inserted before the null check, so a null Yazar reaches
                    // InsertAsync as null. The lookup afterward is by name only, and First throws
                    // when no row matches, which rolls back the whole import.
                    await yazarRepository.InsertAsync(entity.Yazar).ConfigureAwait(false);
                    if (entity.Yazar == null)
                    {
                        entity.Yazar = new Entities.Yazar();
                    }
                    entity.Yazar.Id = (await yazarRepository.GetAsync(
                        new Dictionary<string, string> { { "ad", "@Ad" } },
                        new { entity.Yazar.Ad }).ConfigureAwait(false)).First().Id;

                    // Publishers follow the same insert-then-find-by-name steps as authors.
                    await yayineviRepository.InsertAsync(entity.Yayinevi).ConfigureAwait(false);
                    if (entity.Yayinevi == null)
                    {
                        entity.Yayinevi = new Entities.Yayinevi();
                    }
                    entity.Yayinevi.Id = (await yayineviRepository.GetAsync(
                        new Dictionary<string, string> { { "ad", "@Ad" } },
                        new { entity.Yayinevi.Ad }).ConfigureAwait(false)).First().Id;

                    // Calls this class's override, so each imported book's picture is stored too.
                    await InsertAsync(entity).ConfigureAwait(false);
                    effectedCount++;
                }
                transaction.Commit();
            }
            catch (Exception E)
            {
                // The connection is closed here, and the rethrow passes the original exception to
                // the caller.
                Logger.Error(E);
                transaction.Rollback();
                conn.Close();
                throw;
            }

            conn.Close();
            conn.Dispose();
            transaction.Dispose();

            return effectedCount;
        }
    }
}
