/*
 * Copies an access_token query parameter into the Authorization header as a bearer token before
 * the rest of the pipeline runs, so a URL that carries the token can authenticate.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace TorviNix.S1.PDN
{
    public class SecureDownloadUrlsMiddleware
    {
        private readonly RequestDelegate _next;

        public SecureDownloadUrlsMiddleware(RequestDelegate next)
        {
            _next = next;
        }

        public async Task Invoke(HttpContext context)
        {
            if (context.Request.Query.TryGetValue("access_token", out var token))
            {
                context.Request.Headers["Authorization"] = "Bearer " + token;
            }
            await _next(context);
        }
    }
}
