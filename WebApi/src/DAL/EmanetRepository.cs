/*
 * Maps rows of table emanet onto Emanet objects. Each row is joined with its kitaplar and
 * okuyucular rows and, when there is one, the personel row in ekleyen, so the Kitap, Uye and
 * Kullanici properties come back filled. Writes go through GetParameters, which flattens those
 * related objects to their ids and turns dates into text.
 */
namespace WebApi.DAL 
{
    using WebApi.Entities;
    using System;
    using System.Threading.Tasks;
    using System.Collections.Generic;

    public class EmanetRepository : GenericRepository<Emanet>
    {
        protected override string TableName { get => "emanet"; }

        protected override string SelectSql
        {
            get
            {
                return @"SELECT * FROM emanet e 
                            INNER JOIN kitaplar k ON e.kitapID = k.id
                            INNER JOIN okuyucular o ON e.okuyucuID = o.id
                            LEFT JOIN personel p ON e.ekleyen = p.id ";
            }
        }

        protected override string InsertSql { get => @"INSERT INTO emanet 
                            (kitapID,okuyucuID,baslangicTarihi,bitisTarihi,getirilmesiGereken,hasarDurum,ekleyen) 
                            VALUES (@KitapId,@OkuyucuId,@BaslangicTarihi,@BitisTarihi,@GetirilmesiGereken,@HasarDurum,@Ekleyen)"; }

        protected override string UpdateSql { get => @"UPDATE emanet SET 
                            kitapID=@KitapId,okuyucuID=@OkuyucuId,baslangicTarihi=@BaslangicTarihi,bitisTarihi=@BitisTarihi,
                            getirilmesiGereken=@GetirilmesiGereken,hasarDurum=@HasarDurum,ekleyen=@Ekleyen WHERE id=@Id"; }

        /// <summary>
        /// The order must match the join order in SelectSql. Dapper splits each joined row at every
        /// id column, and GenericRepository then sets parts two to four onto the Emanet properties
        /// named Kitap, Uye and Kullanici.
        /// </summary>
        protected override Type[] GetRelations()
        {
            return new Type[] { typeof(Emanet), typeof(Kitap), typeof(Uye), typeof(Kullanici) };
        }

        /// <summary>
        /// Dates go out as yyyy-MM-dd text in the invariant culture, so the stored text does not
        /// depend on the server culture, and a missing BitisTarihi stays null. Ekleyen falls back
        /// to Kullanici.AktifKullanici when the entity has no Kullanici. Kitap and Uye must be set,
        /// or reading their Id throws.
        /// </summary>
        protected override object GetParameters(Emanet entity)
        {
            return new
            {
                entity?.Id,
                KitapId = entity!.Kitap.Id,
                OkuyucuId = entity.Uye.Id,
                BaslangicTarihi = entity.BaslangicTarihi.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture),
                BitisTarihi = entity.BitisTarihi.HasValue ? entity.BitisTarihi.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) : null,
                GetirilmesiGereken = entity.GetirilmesiGereken.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture),
                HasarDurum = (int)entity.HasarDurum,
                Ekleyen = entity.Kullanici?.Id ?? Kullanici.AktifKullanici?.Id
            };
        }

        public async Task<IEnumerable<Emanet>> GetEmanetsByBookId(int KitapId)
        {
            return await GetAsync(new Dictionary<string, string> { { "kitapID", "@KitapId" } }, new { KitapId }).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Emanet>> GetEmanetsByUserId(int UyeId)
        {
            return await GetAsync(new Dictionary<string, string> { { "okuyucuID", "@UyeId" } }, new { UyeId }).ConfigureAwait(false);
        }
    }
}
