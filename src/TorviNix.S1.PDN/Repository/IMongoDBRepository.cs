/*
 * Contract that gives access to the shared MongoDB database handle.
 */
using MongoDB.Driver;
using TorviNix.S1.PDN;

namespace TorviNix.S1.PDN.Repository
{
    public interface IMongoDBRepository
    {
        IMongoDatabase ObtenerInstancia();
    }
}
