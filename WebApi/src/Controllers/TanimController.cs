/*
 * Adds no members; all behaviour comes from BaseController over Tanim and TanimRepository.
 */
namespace WebApi.Controllers
{
    using WebApi.DAL;
    using WebApi.Entities;

    public class TanimController : BaseController<Tanim, TanimRepository>
    {
    }
}
