/*
 * Reads declarations from the MongoDB declaraciones collection and returns a public version of
 * each. ObtenerFiltrado projects every document down to id, metadata and the listed declaracion
 * sections, and drops any document missing one of those three. It then rebuilds each remaining
 * document with recursivo, which removes personal fields by name at every depth and passes arrays
 * to recursivoArray, which keeps only the declarant's items. The result is mapped to plain .NET
 * values for serialization.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Driver;
using TorviNix.S1.PDN.Models;
using System.Linq;

namespace TorviNix.S1.PDN.Repository
{
    public class DeclaracionesLocalCollection : IDeclaracionesLocalCollection
    {
        private readonly IMongoCollection<BsonDocument> _coleccion;

        public DeclaracionesLocalCollection(IMongoDBRepository repositorio)
        {
            _coleccion = repositorio.ObtenerInstancia().GetCollection<BsonDocument>("declaraciones");
        }

        public async Task<List<dynamic>> ObtenerFiltrado()
        {
            var resultados = new List<dynamic>();
            foreach (var documento in await _coleccion.Find(new BsonDocument()).Project(NoPublicos()).ToListAsync())
            {
                if (RequeridosCompletos(documento))
                {
                    // MapToDotNetValue turns the BsonDocument into dictionaries and lists, so the
                    // JSON serializer writes ordinary objects.
                    resultados.Add(BsonTypeMapper.MapToDotNetValue(await recursivo(documento)));
                }
            }
            return resultados;
        }

        public async Task<BsonArray> recursivoArray(BsonArray bsonArray, string nombreElemento)
        {
            // For an array name that is not in the table, objeto is null and every document item
            // is kept.
            var objeto = new ListaObjetosNinguno().Obtener().Find(o => o.Array == nombreElemento);
            var arreglo = new BsonArray();
            foreach (var valor in bsonArray)
            {
                var item = valor as BsonDocument;
                // Scalar items are copied unchanged. For interes arrays, a document item is kept
                // when tipoRelacion is DECLARANTE or absent. For other listed arrays, it is kept
                // when it has no titular or when its first titular's clave is DEC. All other items
                // are dropped.
                if (item == null)
                {
                    arreglo.Add(valor);
                }
                else if (objeto == null || (objeto.Tipo == "interes" ? item.GetValue("tipoRelacion", "DECLARANTE") == "DECLARANTE" : !item.Contains("titular") || item["titular"][0]["clave"] == "DEC"))
                {
                    arreglo.Add(await recursivo(item));
                }
            }
            return arreglo;
        }

        public async Task<BsonDocument> recursivo(BsonDocument documento)
        {
            var nuevo = new BsonDocument();
            foreach (var elemento in documento)
            {
                // The name check runs at every nesting level, so a curp field nested anywhere is
                // removed.
                if (DatosPublicos(elemento.Name))
                {
                    nuevo.Add(elemento.Name, elemento.Value.IsBsonDocument ? await recursivo(elemento.Value.AsBsonDocument)
                        : elemento.Value.IsBsonArray ? await recursivoArray(elemento.Value.AsBsonArray, elemento.Name) : elemento.Value);
                }
            }
            return nuevo;
        }

        public bool RequeridosCompletos(BsonDocument documento)
        {
            return documento.Contains("id") && documento.Contains("metadata") && documento.Contains("declaracion");
        }

        public bool DatosPublicos(string dato)
        {
            // Matching is exact and case-sensitive.
            return !new[] { "curp", "homoClave", "personal", "casa", "celularPersonal", "numeroCuentaContrato" }.Contains(dato);
        }

        public ProjectionDefinition<BsonDocument> NoPublicos()
        {
            // _id is excluded explicitly because MongoDB returns it by default, even in an
            // inclusion projection.
            var proyeccion = Builders<BsonDocument>.Projection.Exclude("_id").Include("id").Include("metadata");
            // Produces paths such as declaracion.situacionPatrimonial.vehiculos. Sections not
            // listed here never leave the database.
            foreach (var seccion in SituacionPatrimonial().Select(s => "situacionPatrimonial." + s).Concat(Interes().Select(s => "interes." + s)))
            {
                proyeccion = proyeccion.Include("declaracion." + seccion);
            }
            return proyeccion;
        }

        public List<string> SituacionPatrimonial() => new List<string> { "datosGenerales", "datosCurricularesDeclarante", "datosEmpleoCargoComision", "experienciaLaboral", "ingresos", "actividadAnualAnterior", "bienesInmuebles", "vehiculos", "bienesMuebles", "inversiones", "adeudos", "prestamoOComodato" };

        public List<string> Interes() => new List<string> { "participacion", "participacionTomaDecisiones", "apoyos", "representacion", "clientesPrincipales", "beneficiosPrivados", "fideicomisos" };
    }
}
