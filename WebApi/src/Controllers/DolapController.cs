/*
 * Adds no members; all behaviour comes from BaseController over Dolap and DolapRepository.
 */
namespace WebApi.Controllers
{
    using WebApi.DAL;
    using WebApi.Entities;

    public class DolapController : BaseController<Dolap, DolapRepository>
    {
    }
}
