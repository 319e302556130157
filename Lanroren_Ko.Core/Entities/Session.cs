/*
 * Ties an integer key to an optional Guid token, a user nickname and that user's account type.
 */
using Lanroren_Ko.Core.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace Lanroren_Ko.Core.Entities
{
    public record Session
    {
        [Key]
        public int Id { get; set; }
        public Guid? Token { get; set; }
        public string UserNickname { get; set; }
        public AccountType SessionUser { get; set; }      
    }
}
