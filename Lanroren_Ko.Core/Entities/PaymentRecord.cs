/*
 * Holds one payment as a database row: an integer Id the database generates on insert, plus a
 * reference number, a note, a date and a double amount.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanroren_Ko.Core.Entities
{
    public class PaymentRecord
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public string ReferenceNo { get; set; }
        public string Note { get; set; }
        public DateTime Date { get; set; }
        public double Amount { get; set; }
    }
}
