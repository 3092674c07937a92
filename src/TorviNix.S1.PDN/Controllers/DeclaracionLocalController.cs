using Microsoft.AspNetCore.Mvc;
using TorviNix.S1.PDN.Repository;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Authorization;

namespace TorviNix.S1.PDN.Controllers
{
    [Authorize(AuthenticationSchemes = "Bearer")]
    public class DeclaracionLocalController : Controller
    {
        [HttpPost]
        [Authorize("read")]
        [Route("local")]
        public async Task<IActionResult> PostDeclaracionesLocal() => new ObjectResult(new { }) { StatusCode = 200 };
    }
}
