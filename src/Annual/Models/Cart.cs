/*
 * Entity holding one integer key, CartId, and nothing else.
 */
namespace ProjectPhase1.Models
{
    public partial class Cart
    {
        public int CartId { get; set; }
    }
}
