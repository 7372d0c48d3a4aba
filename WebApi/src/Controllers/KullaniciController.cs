/*
 * Adds no members; all behaviour comes from BaseController over Kullanici and KullaniciRepository.
 */
namespace WebApi.Controllers
{
    using WebApi.DAL;
    using WebApi.Entities;

    public class KullaniciController : BaseController<Kullanici, KullaniciRepository>
    {
    }
}
