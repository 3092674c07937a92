using System.Collections.Generic;
using MongoDB.Bson;

namespace TorviNix.S1.PDN.Models
{
    public class ListaObjetosNinguno
    {
        public List<ObjetosNinguno> Obtener()
        {
            return new List<ObjetosNinguno>();
        }
    }

    public class ObjetosNinguno
    {
        public string Objeto { get; set; }

        public string Array { get; set; }

        public string Tipo { get; set; }
    }
}
