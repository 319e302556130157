/*
 * Holds a person's names, age, sex, birth date, contact info and address, keyed by an integer Id;
 * being a record, two instances compare equal by property values.
 */
using Lanroren_Ko.Core.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace Lanroren_Ko.Core.Entities
{
    /// <summary>
    /// Represents a person or owner of the account.
    /// </summary>
    public record Person
    {        
        [Key]
        public int Id { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }

        /// <summary>
        /// Age is stored on its own; nothing here derives it from BirthDate.
        /// </summary>
        public int Age { get; set; }

        public Sex Sex { get; set; }

        public DateOnly BirthDate { get; set; }

        public ContactInfo ContactInfo { get; set; }

        public Address Address { get; set; }
    }
}
