/*
 * Holds the pagination block that is serialized next to the results, with each DataMember name
 * setting its JSON key.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace TorviNix.S1.PDN.Models
{
    [DataContract]
    public class pagination
    {
        /// <summary>
        /// PageSize is nullable, so Required is what marks it as needed. The controller sets it to
        /// the row count.
        /// </summary>
        [Required]
        [DataMember(Name = "pageSize")]
        public int? PageSize { get; set; }

        [Required]
        [Range(1, int.MaxValue)]
        [DataMember(Name = "page")]
        public int Page { get; set; }

        [Required]
        [Range(1,int.MaxValue)]
        [DataMember(Name = "totalRows")]
        public int Total { get;  set; }

        [Required]
        [MinLength(1)]
        [DataMember(Name = "hasNextPage")]
        public bool hasNextPage { get; set; }

        /// <summary>
        /// Returns an empty string instead of describing the values.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
    }
}
