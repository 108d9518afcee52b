/*
 * Maps a product record to the Products table, keyed by a string ID.
 */
using SQLite;

namespace Velralio.Models
{
    [Table("Products")]
    public class Product
    {
        [PrimaryKey]
        public string ID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Nullable, so a product can have no price.
        /// </summary>
        public float? Price { get; set; }
        public string Color { get; set; }
    }
}
