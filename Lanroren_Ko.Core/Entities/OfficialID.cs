using System.ComponentModel.DataAnnotations;

namespace Lanroren_Ko.Core.Entities
{
    /// <summary>
    /// Represents a Government-issued ID presented by a person.
    /// </summary>
    public record OfficialID
    {       
        [Key]
        public int Id { get; set; }

        public string IdName { get; set; }

        /// <summary>
        /// Kept as a string so leading zeros and letters survive.
        /// </summary>
        public string IdNumber { get; set; }
    }
}
