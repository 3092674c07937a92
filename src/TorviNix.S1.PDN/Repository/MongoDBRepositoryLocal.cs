/*
 * Opens the database named in the MongoDB connection string and returns that same handle on every
 * call. Because it is registered as a singleton, it is created once per application.
 */
using MongoDB.Driver;
using TorviNix.S1.PDN;
using Microsoft.Extensions.Configuration;

namespace TorviNix.S1.PDN.Repository
{
    public class MongoDBRepositoryLocal : IMongoDBRepository
    {
        private readonly IMongoDatabase _baseDatos;

        public MongoDBRepositoryLocal(IConfiguration configuration)
        {
            // The database name comes from the path part of the connection string.
            var url = new MongoUrl(configuration.GetConnectionString("MongoDB"));
            _baseDatos = new MongoClient(url).GetDatabase(url.DatabaseName);
        }

        public IMongoDatabase ObtenerInstancia() => _baseDatos;
    }
}
