/*
 * Runs the web app in memory over the real repository, reseeds the declaraciones collection, and
 * checks POST /local with no token, a write-scoped token and a read-scoped token; the tokens come
 * from a Node script, so node must be runnable from the test process.
 */
using System.Diagnostics;
using System.Net;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using MongoDB.Bson;
using TorviNix.S1.PDN.Repository;
using Xunit;

namespace TorviNix.S1.PDN.Tests
{
    public class DeclaracionLocalTests
    {
        /// <summary>
        /// Runs node stubs/token.js with the scope as its argument, from five directories above the
        /// test binaries, and returns the script's trimmed standard output as the bearer token.
        /// </summary>
        static string Token(string scope)
        {
            return Process.Start(new ProcessStartInfo("node", "stubs/token.js " + scope) { RedirectStandardOutput = true, WorkingDirectory = Path.Combine(AppContext.BaseDirectory, "../../../../..") }).StandardOutput.ReadToEnd().Trim();
        }

        [Fact]
        public async Task PostLocalAnswersOnlyPublicDeclarationsToScopeRead()
        {
            using var factory = new WebApplicationFactory<Startup>();
            var coleccion = factory.Services.GetRequiredService<IMongoDBRepository>().ObtenerInstancia().GetCollection<BsonDocument>("declaraciones");
            // Clearing the collection first makes the expected results and totalRows of 1 depend
            // only on the two documents inserted below.
            await coleccion.DeleteManyAsync(new BsonDocument());
            await coleccion.InsertManyAsync(new[]
            {
                BsonDocument.Parse("{id:'1',metadata:{},declaracion:{situacionPatrimonial:{datosGenerales:{nombre:'ANA',curp:'X'},datosPareja:{nombre:'LUIS'},vehiculos:{vehiculo:[{titular:[{clave:'DEC'}],marca:'A'},{titular:[{clave:'CYG'}],marca:'B'}]}},interes:{apoyos:{apoyo:[{tipoRelacion:'DECLARANTE',monto:1},{tipoRelacion:'PAREJA',monto:2}]}}}}"),
                BsonDocument.Parse("{id:'2',declaracion:{}}")
            });
            var client = factory.CreateClient();

            // No token gives 401 and a write-scoped token gives 403; only the read scope reaches
            // 200.
            Assert.Equal(HttpStatusCode.Unauthorized, (await client.PostAsync("/local", null)).StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, (await client.PostAsync("/local?access_token=" + Token("write"), null)).StatusCode);
            var respuesta = await client.PostAsync("/local?access_token=" + Token("read"), null);
            Assert.Equal(HttpStatusCode.OK, respuesta.StatusCode);
            // The expected body drops curp, datosPareja, the CYG vehicle, the PAREJA support and
            // all of document 2.
            Assert.Equal("""{"results":[{"id":"1","metadata":{},"declaracion":{"situacionPatrimonial":{"datosGenerales":{"nombre":"ANA"},"vehiculos":{"vehiculo":[{"titular":[{"clave":"DEC"}],"marca":"A"}]}},"interes":{"apoyos":{"apoyo":[{"tipoRelacion":"DECLARANTE","monto":1}]}}}}],"pagination":{"pageSize":1,"page":1,"totalRows":1,"hasNextPage":false}}""", await respuesta.Content.ReadAsStringAsync());
        }
    }
}
