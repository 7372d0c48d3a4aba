/*
 * Adds no members; all behaviour comes from BaseController over Kasa and KasaRepository.
 */
namespace WebApi.Controllers
{
    using WebApi.DAL;
    using WebApi.Entities;

    public class KasaController : BaseController<Kasa, KasaRepository>
    {
    }
}
