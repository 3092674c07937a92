using System.Collections.Generic;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Driver;
using TorviNix.S1.PDN.Models;

namespace TorviNix.S1.PDN.Repository
{
    public class DeclaracionesLocalCollection : IDeclaracionesLocalCollection
    {
        public async Task<List<dynamic>> ObtenerFiltrado()
        {
            return new List<dynamic>();
        }

        public async Task<BsonArray> recursivoArray(BsonArray bsonArray, string nombreElemento)
        {
            return new BsonArray();
        }

        public async Task<BsonDocument> recursivo(BsonDocument documento)
        {
            return new BsonDocument();
        }

        public bool RequeridosCompletos(BsonDocument documento)
        {
            return true;
        }

        public bool DatosPublicos(string dato)
        {
            return true;
        }

        public ProjectionDefinition<BsonDocument> NoPublicos() => null;

        public List<string> SituacionPatrimonial() => new List<string>();

        public List<string> Interes() => new List<string>();
    }
}
