using System.ComponentModel.DataAnnotations;

namespace Lanroren_Ko.Core.Entities
{
    /// <summary>
    /// Represents where a person lives.
    /// </summary>
    public record Address
    {
        [Key]
        public int Id { get; set; }
    }
}
