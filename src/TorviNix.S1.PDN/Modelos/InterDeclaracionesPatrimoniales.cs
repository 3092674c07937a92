/*
 * Response envelope that holds the filtered declarations and their pagination object.
 */
using System.Collections.Generic;
using TorviNix.S1.PDN.Models;

namespace TorviNix.S1.PDN.Models
{
    public class InterDeclaracionesPatrimoniales
    {
        public List<dynamic> results { get; set; }
        public dynamic pagination { get; set; }
    }
}
