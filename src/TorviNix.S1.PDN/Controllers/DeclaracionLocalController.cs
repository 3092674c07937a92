/*
 * Exposes a POST route named local that returns every stored declaration the repository's filter
 * keeps, wrapped with pagination metadata. Callers need a bearer token that meets the read policy.
 */
using Microsoft.AspNetCore.Mvc;
using TorviNix.S1.PDN.Repository;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Authorization;
using TorviNix.S1.PDN.Models;

namespace TorviNix.S1.PDN.Controllers
{
    [Authorize(AuthenticationSchemes = "Bearer")]
    public class DeclaracionLocalController : Controller
    {
        private readonly IDeclaracionesLocalCollection _declaraciones;

        public DeclaracionLocalController(IDeclaracionesLocalCollection declaraciones)
        {
            _declaraciones = declaraciones;
        }

        [HttpPost]
        [Authorize("read")]
        [Route("local")]
        public async Task<IActionResult> PostDeclaracionesLocal()
        {
            var resultados = await _declaraciones.ObtenerFiltrado();
            // All results go in a single page. With 42 documents, pageSize and totalRows are both
            // 42, page is 1 and hasNextPage is false.
            return new ObjectResult(new InterDeclaracionesPatrimoniales
            {
                results = resultados,
                pagination = new pagination { PageSize = resultados.Count, Page = 1, Total = resultados.Count, hasNextPage = false }
            }) { StatusCode = StatusCodes.Status200OK };
        }
    }
}
