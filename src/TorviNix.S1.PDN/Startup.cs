/*
 * Registers controllers with Newtonsoft JSON, the MongoDB classes as singletons, JWT bearer
 * authentication and a read policy, then builds the request pipeline. The order in Configure
 * matters: the token-copy middleware runs before routing and authentication, so a token given in
 * the query string is already in the header when the bearer handler reads it.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Configuration;
using TorviNix.S1.PDN.Repository;
using Microsoft.IdentityModel.Tokens;
using System.Text;

namespace TorviNix.S1.PDN
{
    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        // This method gets called by the runtime. Use this method to add services to the container.
        public void ConfigureServices(IServiceCollection services)
        {
            services.AddControllers().AddNewtonsoftJson();
            services.AddSingleton<IMongoDBRepository, MongoDBRepositoryLocal>();
            services.AddSingleton<IDeclaracionesLocalCollection, DeclaracionesLocalCollection>();
            services.AddAuthentication("Bearer").AddJwtBearer("Bearer", options =>
            {
                // Tokens are checked for signature and lifetime against the symmetric key from
                // Jwt:Key. Issuer and audience are not checked.
                options.TokenValidationParameters = new TokenValidationParameters
                {
                    ValidateIssuer = false,
                    ValidateAudience = false,
                    IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(Configuration["Jwt:Key"]))
                };
            });
            // The read policy passes only when a scope claim has exactly the value read.
            services.AddAuthorization(options => options.AddPolicy("read", policy => policy.RequireClaim("scope", "read")));
        }

        // This method gets called by the runtime. Use this method to configure the HTTP request pipeline.
        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            // Passes each request on unchanged.
            app.Use(async (context, next) =>
            {
                await next();
            });
            app.UseMiddleware<SecureDownloadUrlsMiddleware>();
            app.UseRouting();
            app.UseAuthentication();
            app.UseAuthorization();
            app.UseEndpoints(endpoints =>
            {
                endpoints.MapControllers();
            });
        }
    }
}
