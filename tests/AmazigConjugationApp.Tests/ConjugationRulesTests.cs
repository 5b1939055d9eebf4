/*
 * Checks the conjugation services directly, without the app. GroupServices takes a verb and a
 * tense key (passé, passé-neg, futur or contenuous) and builds a format pattern and a list of
 * conjugated lines, while VerbeServices gives a verb's group number. Each line starts with its
 * pronoun and ends with a space, and the pronoun index picks one of ten lines: 0 is nečč, 2 cek, 6
 * netta, 7 nettat, 8 nehni and 9 nehhenti.
 */
using AmazigConjugationApp.Services;
using Xunit;

// VerbeServices keeps its pronouns in a static list, and Xamarin.Forms keeps Application.Current
// and MessagingCenter static: no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AmazigConjugationApp.Tests
{
    public class ConjugationRulesTests
    {
        private static string Line(string verbe, string time, int pronoun)
        {
            // Asserting ten lines before indexing makes a wrong count fail here rather than as an
            // index error.
            var lines = new GroupServices(verbe, time).ConjugatedVerbesList;
            Assert.Equal(10, lines.Count);
            return lines[pronoun];
        }

        [Theory]
        [InlineData("semma", "c1ec2c2a")]
        [InlineData("ddu", "c1c1u")]
        public void GetFormat_NumbersADoubledConsonantOnce(string verbe, string format)
        {
            // Consonants are numbered in order and vowels kept. In semma, s is c1, e stays, both m
            // are c2, and a stays, giving c1ec2c2a; in ddu, both d are c1.
            Assert.Equal(format, new GroupServices(verbe, "futur").GetFormat());
        }

        // The examples of the grammar page, in the three tenses the conjugation page offers.
        [Theory]
        [InlineData("adef", "passé", 0, "nečč udfeɣ ")]
        [InlineData("suref", "passé", 8, "nehni surfen ")]
        [InlineData("fser", "passé-neg", 6, "netta ud yefsir ca ")]
        [InlineData("ers", "passé-neg", 6, "netta ud yersi ca ")]
        [InlineData("sser", "futur", 0, "nečč ad ssreɣ ")]
        [InlineData("mjer", "futur", 0, "nečč ad mejreɣ ")]
        public void Conjugation_GivesTheGrammarPageExamples(string verbe, string time, int pronoun, string line)
        {
            // Each row gives a pronoun index and the full expected line, trailing space included;
            // for example, 8 with suref in passé gives nehni surfen.
            Assert.Equal(line, Line(verbe, time, pronoun));
        }

        [Theory]
        [InlineData("semma", "passé", 0, "nečč semmaɣ ")]
        [InlineData("semma", "passé", 2, "cek tsemmid ")]
        [InlineData("semma", "passé-neg", 6, "netta ud ysemmi ca ")]
        [InlineData("ddu", "futur", 7, "nettat ad teddu ")]
        [InlineData("ssu", "passé", 7, "nettat tessu ")]
        [InlineData("dder", "passé", 8, "nehni ddren ")]
        [InlineData("dder", "passé-neg", 9, "nehhenti ud ddirent ca ")]
        [InlineData("af", "contenuous", 6, "netta yettaf ")]
        [InlineData("haseb", "contenuous", 0, "nečč tthasabeɣ ")]
        [InlineData("kemmel", "contenuous", 2, "cek tettkammaled ")]
        public void Conjugation_AgreesWithTheSiblingRules(string verbe, string time, int pronoun, string line)
        {
            Assert.Equal(line, Line(verbe, time, pronoun));
        }

        [Fact]
        public void Conjugation_OfAnUnknownPattern_SaysNotFound()
        {
            // sel matches no known pattern, so every line contains not found instead of a
            // conjugation.
            Assert.All(new GroupServices("sel", "passé").ConjugatedVerbesList, line => Assert.Contains("not found", line));
        }

        [Theory]
        [InlineData("ddu", 1)]
        [InlineData("sewwer", 3)]
        public void GetGroupType_CountsADoubledConsonantOnce(string verbe, int group)
        {
            // As in GetFormat, a doubled consonant counts as one consonant: ddu falls in group 1
            // and sewwer in group 3.
            Assert.Equal(group, VerbeServices.GetGroupType(verbe));
        }
    }
}
