using Lanroren_Ko.Core.Enums;
using System.ComponentModel.DataAnnotations;

namespace Lanroren_Ko.Core.Entities
{
    /// <summary>
    /// Represents a registered account and the credentials it signs in with.
    /// </summary>
    public record Account
    {
        [Key]
        public int Id { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public AccountStatus Status { get; set; }

        public AccountType Type { get; set; }
    }
}
