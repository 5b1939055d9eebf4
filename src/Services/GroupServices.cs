/*
 * Builds the conjugation list for one verb and tense by turning the verb into a consonant/vowel
 * pattern and passing verb, pattern and tense to VerbeServices.DisplayConjugation. The constructor
 * must set Verbe first because GetFormat reads it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace AmazigConjugationApp.Services
{
	public class GroupServices
	{
		public ObservableCollection<string> ConjugatedVerbesList { get; set; }
		private string Verbe { get; set; }

		public GroupServices(string verbe, string time)
		{
			Verbe = verbe;
			ConjugatedVerbesList = VerbeServices.DisplayConjugation(verbe, GetFormat(), time);
		}

        public string GetFormat()
		{
			// transform verb in some special pattern : exp : werz => c1ec2c3 this way we can get the 
			// conjugation regrdless of its previous format !
			List<char> letters = Verbe.ToList();
			List<string> format = new List<string>();
			int k = 0;
			for (int i = 0; i < letters.Count; i++)
			{
				// Only lowercase a, e, u and i count as vowels; every other character is numbered
				// as a consonant.
				if (letters[i] == 'a' || letters[i] == 'e' || letters[i] == 'u' || letters[i] == 'i')
				{
					format.Add(letters[i].ToString());
				}
				else
				{
					k += 1;
					if (i == 0)
					{
						format.Add("c" + k.ToString());
					}
					else if (letters[i] == letters[i - 1])
					{
                        // A doubled consonant reuses the previous number, e.g. "ddu" gives
                        // "c1c1u", and k is stepped back so later numbering continues.
                        format.Add("c" + (k - 1).ToString()); 
                        k -= 1;
					}
					else
					{
						format.Add("c" + k.ToString());
					}
				}
			}

			return string.Join("", format.ToArray());
		}
	}
}
