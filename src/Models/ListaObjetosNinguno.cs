/*
 * Supplies a fixed table linking a declaration section name to the element name its arrays use and
 * to its parent group, either situacionPatrimonial or interes.
 * DeclaracionesLocalCollection.recursivoArray searches this table by Array to decide which array
 * items to keep, and it builds a new list on every call.
 */
using System.Collections.Generic;
using MongoDB.Bson;

namespace TorviNix.S1.PDN.Models
{
    public class ListaObjetosNinguno
    {
        public List<ObjetosNinguno> Obtener()
        {
            ObjetosNinguno objeto(string nombre, string array, string tipo) => new ObjetosNinguno { Objeto = nombre, Array = array, Tipo = tipo };
            // Array values are not unique. participacion appears twice, but both entries are
            // interes, so a lookup by Array gets the same Tipo whichever entry it finds.
            return new List<ObjetosNinguno>
            {
                objeto("bienesInmuebles", "bienInmueble", "situacionPatrimonial"),
                objeto("vehiculos", "vehiculo", "situacionPatrimonial"),
                objeto("bienesMuebles", "bienMueble", "situacionPatrimonial"),
                objeto("inversiones", "inversion", "situacionPatrimonial"),
                objeto("adeudos", "adeudo", "situacionPatrimonial"),
                objeto("participacion", "participacion", "interes"),
                objeto("participacionTomaDecisiones", "participacion", "interes"),
                objeto("apoyos", "apoyo", "interes"),
                objeto("representacion", "representacion", "interes"),
                objeto("clientesPrincipales", "cliente", "interes"),
                objeto("beneficiosPrivados", "beneficio", "interes"),
                objeto("fideicomisos", "fideicomiso", "interes")
            };
        }
    }

    public class ObjetosNinguno
    {
        public string Objeto { get; set; }

        public string Array { get; set; }

        public string Tipo { get; set; }
    }
}
