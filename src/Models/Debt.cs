/*
 * SQLite row for one debt entry in the Debts table, linked to a client by the indexed Client_id;
 * DateDebt defaults to the local time when the object is created.
 */
using SQLite;
using System;

namespace Velralio.Models
{
    [Table("Debts")]
    public  class Debt
    {

        [PrimaryKey]
        public string ID { get; set; } 
        [Indexed]
        public string Client_id { get; set; }
        public float Amount { get; set; }
        public DebtType TypeDebt { get; set; }

        public string Description { get; set; }
        public DateTime DateDebt { get; set; } = DateTime.Now;
        
    }
}
