using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace TorviNix.S1.PDN
{
    public class SecureDownloadUrlsMiddleware
    {
        public async Task Invoke(HttpContext context) { }
    }
}
