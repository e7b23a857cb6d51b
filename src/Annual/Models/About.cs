/*
 * Plain entity class with an integer key and four string columns, exposed through
 * LogInEntities.Abouts.
 */
namespace ProjectPhase1.Models
{
    public partial class About
    {
        public int AboutId { get; set; }
        public string Name { get; set; }
        public string Qualific { get; set; }
        public string Experience { get; set; }
        public string Img { get; set; }
    }
}
