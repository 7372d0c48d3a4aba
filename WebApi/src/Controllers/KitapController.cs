/*
 * Adds no members; all behaviour comes from BaseController over Kitap and KitapRepository.
 */
namespace WebApi.Controllers
{
    using WebApi.DAL;
    using WebApi.Entities;

    public class KitapController : BaseController<Kitap, KitapRepository>
    {
    }
}
