/*
 * Reads HazirKitap rows from hazirkitap joined with their yazarlar and yayinevleri rows, filling
 * Yazar and Yayinevi on each result. Writes use hand-written insert and update SQL, in which the
 * related objects travel as their ids and the kitap types are stored as one comma-separated text.
 */
namespace WebApi.DAL 
{
    using WebApi.Entities;
    using System.Linq;
    using System;
    using System.Data.SQLite;
    using Dapper;

    public class HazirKitapRepository : GenericRepository<HazirKitap>
    { 
        protected override string TableName { get => "hazirkitap"; }

        protected override string SelectSql => @"SELECT * FROM hazirkitap k 
                            INNER JOIN yazarlar yz ON k.yazarid = yz.id
                            INNER JOIN yayinevleri ye ON k.yayineviid = ye.id ";

        protected override string InsertSql { get => @"INSERT INTO hazirkitap 
                            (ad,yazarid,yayineviid,aciklama,turler) 
                            VALUES (@Ad,@YazarId,@YayineviId,@Aciklama,@Turler)"; }

        protected override string UpdateSql { get => @"UPDATE hazirkitap SET 
                            ad=@Ad,yazarid=@YazarId,yayineviid=@YayineviId,aciklama=@Aciklama,turler=@Turler WHERE id=@Id"; }

        /// <summary>
        /// Same order as the joins in SelectSql, split at each id column.
        /// </summary>
        protected override Type[] GetRelations()
        {
            return new Type[] { typeof(HazirKitap), typeof(Yazar), typeof(Yayinevi) };
        }

        /// <summary>
        /// Yazar and Yayinevi must be set, since their ids fill yazarid and yayineviid. The items
        /// from GetKitapTurleri are joined with commas, so two items a and b become "a,b".
        /// </summary>
        protected override object GetParameters(HazirKitap entity)
        {
            return new
            {
                entity?.Id,
                entity!.Ad,
                YazarId = entity.Yazar.Id,
                YayineviId = entity.Yayinevi.Id,
                entity.Aciklama,
                Turler = string.Join(",",entity.GetKitapTurleri())
            };
        }
    }
}
