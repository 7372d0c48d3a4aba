/*
 * Maps the kasa table for the generic repository. Rows are read joined with their member, loan and
 * adding staff record, and each written row takes its values from GetParameters.
 */
using Dapper;
using log4net;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;

namespace WebApi.DAL
{
    public class KasaRepository : GenericRepository<Entities.Kasa>
    {
        protected override string TableName => "kasa";

        protected override string SelectSql => @"SELECT * FROM kasa k 
                            LEFT JOIN okuyucular o ON k.okuyucuID = o.id
                            LEFT JOIN emanet e ON k.emanetID = e.id
                            LEFT JOIN personel p ON k.ekleyen = p.id ";

        protected override string InsertSql => @"INSERT INTO kasa 
                            (okuyucuID,emanetID,tutar,odenmedi,tarih,ekleyen) 
                            VALUES (@OkuyucuId,@EmanetId,@Tutar,@Odenmedi,@Tarih,@Ekleyen)";

        protected override string UpdateSql => @"UPDATE kasa SET 
                            okuyucuID=@OkuyucuId,emanetID=@EmanetId,tutar=@Tutar,odenmedi=@Odenmedi,tarih=@Tarih,ekleyen=@Ekleyen WHERE id=@Id";

        /// <summary>
        /// The types follow the order of the tables in SelectSql: kasa, okuyucular, emanet,
        /// personel. A new join needs a matching entry in the same place.
        /// </summary>
        protected override Type[] GetRelations() => new Type[] { typeof(Entities.Kasa), typeof(Entities.Uye), typeof(Entities.Emanet), typeof(Entities.Kullanici) };

        /// <summary>
        /// Uye and Emanet must be set, since their ids are read directly. Odenmedi true is stored
        /// as "1", and false or null as an empty string. Tarih keeps only the day in invariant
        /// yyyy-MM-dd form. Ekleyen falls back to the active user's id, and to null when neither is
        /// set.
        /// </summary>
        protected override object GetParameters(Entities.Kasa entity) => new
        {
            entity?.Id,
            OkuyucuId = entity.Uye.Id,
            EmanetId = entity.Emanet.Id,
            entity.Tutar,
            Odenmedi = entity.Odenmedi.GetValueOrDefault() ? "1" : string.Empty,
            Tarih = entity.Tarih.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
            Ekleyen = entity.Kullanici?.Id ?? Entities.Kullanici.AktifKullanici?.Id
        };
    }
}
