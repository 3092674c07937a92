/*
 * Error body with a numeric code and a message. ToString returns an empty string.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace TorviNix.S1.PDN.Models
{
    public class ResError
    {
        [Required]
        [DataMember(Name = "code")]
        public int code { get; set; }

        [Required]
        [DataMember(Name = "message")]
        public string message { get; set; }

        public override string ToString()
        {
            return "";
        }
    }
}
