/*
 * Adds no members; all behaviour comes from BaseController over Uye and UyeRepository.
 */
namespace WebApi.Controllers
{
    using WebApi.DAL;
    using WebApi.Entities;

    public class UyeController : BaseController<Uye, UyeRepository>
    {
    }
}
