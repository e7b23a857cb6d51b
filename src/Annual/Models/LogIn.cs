/*
 * Account row: the HomeController post action admits a user only when its Name and Password both
 * equal the submitted values.
 */
namespace ProjectPhase1.Models
{
    public partial class LogIn
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string PhoneNo { get; set; }
    }
}
