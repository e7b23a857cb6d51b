/*
 * Entity for a stocked item: integer key, name, integer quantity, decimal price, category and an
 * ImgFile string.
 */
namespace ProjectPhase1.Models
{
    public partial class Item
    {
        public int ItemId { get; set; }
        public string Name { get; set; }
        public int Quantity { get; set; }
        public decimal Price { get; set; }
        public string Category { get; set; }
        public string ImgFile { get; set; }
    }
}
