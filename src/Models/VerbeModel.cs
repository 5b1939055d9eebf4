/*
 * Plain data holder pairing an integer Id with a Verbe string.
 */
namespace AmazigConjugationApp.Models
{
   public class VerbeModel
    {
        public int Id { get; set; }
        public string Verbe { get; set; }
    }
}
