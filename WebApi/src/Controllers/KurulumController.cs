namespace WebApi.Controllers
{
    using System.Threading.Tasks;
    using System.Web.Http;
    using WebApi.DAL;
    using WebApi.Entities;

    /// <summary>
    /// The first setup: the institution and its admin user are stored together.
    /// </summary>
    public class KurulumController : ApiController
    {
        public async Task<IHttpActionResult> Post([FromBody] Kurulum kurulum)
        {
            if (kurulum?.Tanim == null || kurulum.Admin == null) return BadRequest();
            await new TanimRepository().InsertAsync(kurulum.Tanim).ConfigureAwait(false);
            var adminId = await new KullaniciRepository().InsertAsync(kurulum.Admin).ConfigureAwait(false);
            return Ok(adminId);
        }
    }
}
