  /*
   * Stores readers in the okuyucular table through GenericRepository, which is given the table
   * name, SQL text, relation types and parameter mapping. Reads, inserts and updates also load or
   * save each reader's picture through Resim, keyed by the row id. InsertRangeAsync runs many
   * inserts on one shared connection and transaction, creating class rows first where needed.
   */
  using System;
  using System.Collections.Generic;
  using System.Data.SQLite;
  using System.Drawing;
  using System.Globalization;
  using System.IO;
  using System.Linq;
  using System.Threading.Tasks;
  using WebApi.Entities;
  
  namespace WebApi.DAL
  {
      public class UyeRepository : GenericRepository<Uye>
      {
          protected override string TableName => "okuyucular";
          /// <summary>
          /// Left joins keep readers that have no class in siniflar or no adder in personel; sinifi
          /// and ekleyen hold those rows' ids.
          /// </summary>
          protected override string SelectSql => @"SELECT * FROM okuyucular o 
                              LEFT JOIN siniflar sn ON o.sinifi = sn.id
                              LEFT JOIN personel p ON o.ekleyen = p.id ";
  
          protected override string InsertSql =>
              @"INSERT INTO okuyucular (adi,soyadi,sinifi,ozelAlan,numarasi,dogumTarihi,kayitTarihi,cinsiyet,okuyucuNot,tc,telefon,ekleyen)
                           VALUES (@Adi,@Soyadi,@Sinifi,@OzelAlan,@Numarasi,@DogumTarihi,@KayitTarihi,@Cinsiyet,@OkuyucuNot,@TC,@Telefon,@Ekleyen)";
  
          protected override string UpdateSql => @"UPDATE okuyucular SET
                           adi=@Adi,soyadi=@Soyadi,sinifi=@Sinifi,ozelAlan=@OzelAlan,numarasi=@Numarasi,dogumTarihi=@DogumTarihi,
                           kayitTarihi=@KayitTarihi,cinsiyet=@Cinsiyet,okuyucuNot=@OkuyucuNot,tc=@TC,telefon=@Telefon,ekleyen=@Ekleyen WHERE id=@Id";
  
          /// <summary>
          /// The types are listed in the same order as the tables in SelectSql: reader, class,
          /// user.
          /// </summary>
          protected override Type[] GetRelations()
          {
              return new Type[]
              {
                  typeof(Uye), typeof(Sinif), typeof(Entities.Kullanici)
              };
          }
  
          protected override object GetParameters(Uye entity)
          {
              // Sinifi is null when the reader has no class, and Ekleyen falls back to the active
              // user's id. Dates are written as invariant yyyy-MM-dd, so 5 March 2010 becomes
              // "2010-03-05", and Cinsiyet is sent as its integer value.
              return new
              {
                  Id = entity?.Id,
                  entity.Adi,
                  entity.Soyadi,
                  Sinifi = entity.Sinif?.Id,
                  entity.OzelAlan,
                  entity.Numarasi,
                  DogumTarihi = entity.DogumTarihi.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                  KayitTarihi = entity.KayitTarihi.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                  Cinsiyet = (int) entity.Cinsiyet,
                  entity.OkuyucuNot,
                  TC = entity.TC,
                  entity.Telefon,
                  Ekleyen = entity.Kullanici?.Id ?? Entities.Kullanici.AktifKullanici?.Id,
              };
          }
  
          public override async Task<Uye> GetAsync(int Id)
          {
              Uye entity = await base.GetAsync(Id).ConfigureAwait(false);
              using var memoryStream = new MemoryStream();
              // Resim is looked up with the requested Id; when it returns null, Resim on the
              // entity stays as the base read left it.
              using var bitmap = new Resim().Al(Resim.Konum.Uye, Id);
              if (bitmap != null)
              {
                  // The picture is re-encoded as JPEG and sent to callers as a Base64 string.
                  bitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                  entity.Resim = Convert.ToBase64String(memoryStream.ToArray());
              }
  
              return entity;
          }
  
          public override async Task UpdateAsync(Uye entity)
          {
              // A null or empty Resim leaves the stored picture untouched; otherwise it is
              // Base64-decoded and written before the row is updated.
              if (!string.IsNullOrEmpty(entity.Resim))
              {
                  using var memoryStream = new MemoryStream(Convert.FromBase64String(entity.Resim));
                  using var image = Image.FromStream(memoryStream);
                  new Resim().Kaydet(Resim.Konum.Uye, (Bitmap) image, entity.Id);
              }
  
              await base.UpdateAsync(entity).ConfigureAwait(false);
          }
  
          public override async Task<int> InsertAsync(Uye entity)
          {
              // The image is saved under the id the new row gets.
              entity.Id = await base.InsertAsync(entity).ConfigureAwait(false);
              // The picture is saved only after the insert, because the file is keyed by the
              // returned id.
              if (!string.IsNullOrEmpty(entity.Resim))
              {
                  using var memoryStream = new MemoryStream(Convert.FromBase64String(entity.Resim));
                  using var image = Image.FromStream(memoryStream);
                  new Resim().Kaydet(Resim.Konum.Uye, (Bitmap) image, entity.Id);
              }
  
              return entity.Id;
          }
  
          public override async Task<int> InsertRangeAsync(IEnumerable<Uye> entities)
          {
              if (entities == null)
              {
                  throw new ArgumentNullException(nameof(entities));
              }
  
              // This repository and the class repository both switch to one new connection, so
              // class inserts, lookups and reader inserts all fall under the transaction begun on
              // it.
              SQLiteConnection transactionConnection = CreateConnection();
              SinifRepository sinifRepository = new SinifRepository()
              {
                  SQLiteConnection = transactionConnection
              };
              SQLiteConnection = transactionConnection;
              SQLiteTransaction transaction = transactionConnection.BeginTransaction();
              int effectedCount = 0;
              try
              {
                  foreach (Uye entity in entities)
                  {
                      // A missing class becomes Id -1, which skips the class insert and leaves the
                      // reader's class unset.
                      if (entity.Sinif == null)
                      {
                          entity.Sinif = new Sinif
                          {
                              Id = -1
                          };
                      }
  
                      // Any other Id means a new class: it is inserted, then re-read by name and
                      // the first match's id is stored. If two classes share a name, whichever row
                      // the query returns first is used.
                      if (entity.Sinif.Id != -1)
                      {
                          await sinifRepository.InsertAsync(entity.Sinif).ConfigureAwait(false);
                          entity.Sinif.Id = (await sinifRepository
                              .GetAsync(new Dictionary<string, string>()
                              {
                                  {"ad", "@Ad"}
                              }, new {Ad = entity.Sinif.Ad}).ConfigureAwait(false)).First().Id;
                      }
                      // The count rises only after each reader insert succeeds; a failure rolls all
                      // of them back and is passed on.
                      await InsertAsync(entity).ConfigureAwait(false);
                      effectedCount++;
                  }
  
                  transaction.Commit();
              }
              catch (Exception e)
              {
                  // The error is logged, every insert in this call is rolled back, the connection
                  // is closed and the original exception is rethrown.
                  Logger.Error(e);
                  transaction.Rollback();
                  transactionConnection.Close();
                  throw;
              }
  
              // On success the connection and transaction are released and the number of readers
              // inserted is returned.
              transactionConnection.Close();
              transactionConnection.Dispose();
              transaction.Dispose();
              return effectedCount;
          }
      }
  }
