/*
 * Adds no members; all behaviour comes from BaseController over Raf and RafRepository.
 */
namespace WebApi.Controllers
{
    using WebApi.DAL;
    using WebApi.Entities;

    public class RafController : BaseController<Raf, RafRepository>
    {
    }
}
