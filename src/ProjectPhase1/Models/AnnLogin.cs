/*
 * Login input model; data-annotation validation rejects a null or empty name or password,
 * reporting the given error messages.
 */
namespace ProjectPhase1.Models
{
    using System.ComponentModel.DataAnnotations;
    
    public partial class AnnLogin
    {
        [Required(ErrorMessage = "User Name is Required")]
        [Display(Name = "First Name")]
        public string name { get; set; }
        [Required(ErrorMessage = "Password is required")]
        public string password { get; set; }
    }
}
