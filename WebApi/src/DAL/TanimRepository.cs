/*
 * Maps the tanim table with its own SQL and parameters; a null entity gives null for every
 * parameter.
 */
using Dapper;

namespace WebApi.DAL
{
    public class TanimRepository : GenericRepository<Entities.Tanim>
    {
        protected override string TableName => "tanim";

        protected override string SelectSql => "SELECT * FROM tanim";

        protected override string InsertSql => @"INSERT INTO tanim (kurumAdi,sorumluAdi,ililce,kayit,telefon,email) VALUES (@KurumAdi,@SorumluAdi,@IlIlce,@Kayit,@Telefon,@Email);";

        /// <summary>
        /// There is no WHERE clause, so an update writes these values to every row of tanim and
        /// ignores Id.
        /// </summary>
        protected override string UpdateSql => @"UPDATE tanim SET kurumAdi=@KurumAdi,sorumluAdi=@SorumluAdi,ililce=@IlIlce,kayit=@Kayit,telefon=@Telefon,email=@Email;";

        protected override object GetParameters(Entities.Tanim entity) => new
        {
            entity?.Id,
            entity?.KurumAdi,
            entity?.SorumluAdi,
            entity?.IlIlce,
            entity?.Kayit,
            entity?.Telefon,
            entity?.Email
        };
    }
}
