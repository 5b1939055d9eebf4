/*
 * Plain data holder pairing a Name with a nullable, three-state MakeChange flag.
 */
namespace AmazigConjugationApp.Models
{
    public class Pronoun
    {
        public bool? MakeChange { get; set; }

        public string Name { get; set; }
    }
}
