/*
 * Adds no members; all behaviour comes from BaseController over Sinif and SinifRepository.
 */
namespace WebApi.Controllers
{
    using WebApi.DAL;
    using WebApi.Entities;

    public class SinifController : BaseController<Sinif, SinifRepository>
    {
    }
}
