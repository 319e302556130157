using System.ComponentModel.DataAnnotations;

namespace Lanroren_Ko.Core.Entities
{
    /// <summary>
    /// Represents how a person can be reached.
    /// </summary>
    public record ContactInfo
    {
        [Key]
        public int Id { get; set; }
    }
}
