/*
 * Adds no members; all behaviour comes from BaseController over Yazar and YazarRepository.
 */
namespace WebApi.Controllers
{
    using WebApi.DAL;
    using WebApi.Entities;

    public class YazarController : BaseController<Yazar, YazarRepository>
    {
    }
}
