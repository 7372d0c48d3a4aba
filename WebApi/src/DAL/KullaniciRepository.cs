/*
 * Maps the personel table. The parameters use null-conditional access, so a null entity gives null
 * for every value instead of throwing.
 */
using Dapper;
using System.Data.SQLite;

namespace WebApi.DAL
{
    public class KullaniciRepository : GenericRepository<Entities.Kullanici>
    {
        protected override string TableName => "personel";

        protected override string SelectSql => "SELECT * FROM personel";

        protected override string InsertSql => @"INSERT INTO personel (ad,sifre,kayitTarihi,kontrol) VALUES (@Ad,@Sifre,@KayitTarihi,@Kontrol);";

        protected override string UpdateSql => @"UPDATE personel SET ad=@Ad,sifre=@Sifre,kayitTarihi=@KayitTarihi,kontrol=@Kontrol WHERE id=@Id;";

        protected override object GetParameters(Entities.Kullanici entity) => new
        {
            entity?.Id,
            entity?.Ad,
            entity?.Sifre,
            entity?.KayitTarihi,
            entity?.Kontrol
        };
    }
}
