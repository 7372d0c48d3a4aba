/*
 * Extends the generic Emanet controller with a GET that lists records by book id when isBook is
 * true and by user id otherwise.
 */
namespace WebApi.Controllers
{
    using System.Threading.Tasks;
    using System.Web.Http;
    using WebApi.DAL;
    using WebApi.Entities;

    public class EmanetController : BaseController<Emanet, EmanetRepository>
    {
        [HttpGet]
        public async Task<IHttpActionResult> GetByUserOrBook(int id, bool isBook)
        {
            var result = isBook
                ? await repository.GetEmanetsByBookId(id).ConfigureAwait(false)
                : await repository.GetEmanetsByUserId(id).ConfigureAwait(false);
            return Ok(result);
        }
    }
}
