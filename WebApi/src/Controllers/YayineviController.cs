/*
 * Adds no members; all behaviour comes from BaseController over Yayinevi and YayineviRepository.
 */
namespace WebApi.Controllers
{
    using WebApi.DAL;
    using WebApi.Entities;

    public class YayineviController : BaseController<Yayinevi, YayineviRepository>
    {
    }
}
