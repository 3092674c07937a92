/*
 * Contract for fetching all stored declarations in their public, filtered form.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Driver;

namespace TorviNix.S1.PDN.Repository
{
    public interface IDeclaracionesLocalCollection
    {
        Task<List<dynamic>> ObtenerFiltrado();
    }
}
