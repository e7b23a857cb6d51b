/*
 * Entity with name, description and photo strings plus ItId; its key GalId is declared in
 * OnModelCreating.
 */
namespace ProjectPhase1.Models
{
    public partial class Galery
    {
        public int GalId { get; set; }
        public string Name { get; set; }
        public string Descript { get; set; }
        public string Photo { get; set; }
        public int ItId { get; set; }
    }
}
