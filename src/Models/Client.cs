/*
 * SQLite row for one customer in the Clients table, keyed by a caller-supplied string ID.
 */
using SQLite;


namespace Velralio.Models
{
    [Table("Clients")]
    public class Client 
    {

        [PrimaryKey]
        public string ID { get; set; }

        public string FullName { get; set; }
        public string Phone { get; set; }

    }
}
