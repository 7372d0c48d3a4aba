/*
 * Adds no members; all behaviour comes from BaseController over Tur and TurRepository.
 */
namespace WebApi.Controllers
{
    using WebApi.DAL;
    using WebApi.Entities;

    public class TurController : BaseController<Tur, TurRepository>
    {
    }
}
