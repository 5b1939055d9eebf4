/*
 * Builds a table of conjugated forms of a verb, one line per pronoun in a fixed list of ten.
 * DisplayConjugation creates the pronoun list in the static Pronouns field.
 * ApplayChangesOnPronouns then gives each pronoun a three-state MakeChange flag chosen by rol and
 * time. For each pronoun the verb passes through ApplayAddisionalVerbeChanges and then
 * ApplayVerbeChanges with that flag, and the resulting stem is wrapped in a pronoun-specific
 * prefix and suffix plus tense markers. rol and time are matched as exact strings ("passé",
 * "passé-neg", "futur", "contenuous"); unmatched values put the text "not found" or "invalid time"
 * where the stem would go. GetGroupType is a separate counting helper.
 */
using AmazigConjugationApp.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace AmazigConjugationApp.Services
{
    /// <summary>
    /// Holds only static members; the Pronouns field is shared by every caller and is rebuilt on
    /// each DisplayConjugation call.
    /// </summary>
    public class VerbeServices
    {
        /// <summary>
        /// Counts the letters that are not a, e, u or i, then subtracts one for each pair of equal
        /// neighbouring characters. Example "kemmel": length 6, two 'e' give 6 - 2 = 4, the "mm"
        /// pair gives 3. Uppercase vowels and any other letter, such as 'ɣ', count as non-vowels.
        /// An empty string gives 0, and a null string throws from ToList.
        /// </summary>
        public static int GetGroupType(string verbe)
        {
            List<char> lstrConjugate = verbe.ToList();
            int group = 0;

            // Only the lowercase letters a, e, u and i are counted here; 'o' and accented letters
            // fall into the other count.
            foreach (char l in verbe)
            {
                if (l == 'a' || l == 'e' || l == 'u' || l == 'i') group++;
            }

            // Turns the vowel count into the count of the remaining characters.
            group = verbe.Length - group;

            // Each adjacent pair of equal characters lowers the result by one, vowels included, so
            // "lll" lowers it by two (pairs at 0-1 and 1-2).
            for (int i = 0; i < lstrConjugate.Count - 1; i++)
            {
                if (lstrConjugate.Count < i + 1) break;

                // The loop stops at Count - 2, so i + 1 is always a valid index.
                if (lstrConjugate[i] == lstrConjugate[i + 1])
                {
                    group--;
                }
            }

            // The result can be negative when doubled vowels outnumber the other letters, e.g.
            // "aa" gives 0 - 1 = -1.
            return group;
        }

        /// <summary>
        /// Replaced at the start of each DisplayConjugation call. ApplayChangesOnPronouns writes
        /// the flags and the conjugation loop reads them, so flags from an earlier call never carry
        /// over.
        /// </summary>
        static List<Pronoun> Pronouns;
        
        /// <summary>
        /// Returns ten strings in the order of the pronoun list, each built as name + tense start +
        /// negation + person prefix + stem + person suffix + end marker. Example: rol "uc1", time
        /// "passé", verb "ur": necni gets the flag false, the stem becomes "ura", and the line is
        /// "necni nura ". With time "passé-neg", nečč (flag true) gives "nečč ud uriɣ ca ".
        /// </summary>
        public static ObservableCollection<string> DisplayConjugation(string verbe, string rol, string time)
        {
            // Every pronoun starts with MakeChange false. Combinations of rol and time that
            // ApplayChangesOnPronouns does not handle keep this false for every pronoun, and those
            // it handles only in part keep it for the pronouns it skips.
            Pronouns = new List<Pronoun>
                {
                    new Pronoun{Name ="nečč", MakeChange=false },
                    new Pronoun{Name ="necni", MakeChange=false },
                    new Pronoun{Name ="cek", MakeChange=false},
                    new Pronoun{Name ="cem", MakeChange=false},
                    new Pronoun{Name ="kenwi", MakeChange=false},
                    new Pronoun{Name ="kennemti", MakeChange=false},
                    new Pronoun{Name ="netta", MakeChange=false },
                    new Pronoun{Name ="nettat", MakeChange=false },
                    new Pronoun{Name ="nehni", MakeChange=false},
                    new Pronoun{Name ="nehhenti", MakeChange=false }
                };
            // Collected in a plain list and copied into the ObservableCollection only once all ten
            // forms are built.
            List<string> conjugations = new List<string>();
            // The future marker "ad" sits between spaces, e.g. "nečč ad ureɣ "; every other tense
            // leaves a single space after the pronoun name.
            string start = time == "futur" ? " ad " : " ";
            // Only "passé-neg" adds the "ud " and "ca " pair. The end marker follows the suffix,
            // so each negative line ends in "ca ".
            string negation = time == "passé-neg" ? "ud " : "";
            string end = time == "passé-neg" ? "ca " : "";
            // Must run after the list is built and before the loop, because each pronoun's flag is
            // read inside the loop and passed to both stem passes.
            ApplayChangesOnPronouns(Pronouns, rol, time);

            // Each branch calls ApplayAddisionalVerbeChanges first and gives its result to
            // ApplayVerbeChanges, with the same rol, time and flag for both. The branches differ
            // only in the letters placed around the stem.
            foreach (var pronoun in Pronouns)
            {
                
                // Person affixes: nečč gets suffix "ɣ", necni prefix "n", cek and cem "t"+"d",
                // kenwi "t"+"m", kennemti "t"+"mt", netta "y", nettat "t", nehni suffix "n",
                // nehhenti "nt". Example rol "uc1", "passé", verb "ur": cek has the flag true, the
                // stem is "uri", and the line is "cek turid ".
                if (pronoun.Name == "nečč")
                   conjugations.Add(pronoun.Name + start + negation + ApplayVerbeChanges(ApplayAddisionalVerbeChanges(verbe, time, rol, pronoun.MakeChange), time, rol, pronoun.MakeChange) + "ɣ " + end);

                else if (pronoun.Name == "necni")
                   conjugations.Add(pronoun.Name + start + negation + "n" + ApplayVerbeChanges(ApplayAddisionalVerbeChanges(verbe, time, rol, pronoun.MakeChange), time, rol, pronoun.MakeChange) + " " + end);

                else if (pronoun.Name == "cek" || pronoun.Name == "cem")
                   conjugations.Add(pronoun.Name + start + negation + "t" + ApplayVerbeChanges(ApplayAddisionalVerbeChanges(verbe, time, rol, pronoun.MakeChange), time, rol, pronoun.MakeChange) + "d " + end);

                else if (pronoun.Name == "kenwi")
                    conjugations.Add(pronoun.Name + start + negation + "t" + ApplayVerbeChanges(ApplayAddisionalVerbeChanges(verbe, time, rol, pronoun.MakeChange), time, rol, pronoun.MakeChange) + "m " + end);

                else if (pronoun.Name == "kennemti")
                   conjugations.Add(pronoun.Name + start + negation + "t" + ApplayVerbeChanges(ApplayAddisionalVerbeChanges(verbe, time, rol, pronoun.MakeChange), time, rol, pronoun.MakeChange) + "mt " + end);

                else if (pronoun.Name == "netta")
                    conjugations.Add(pronoun.Name + start + negation + "y" + ApplayVerbeChanges(ApplayAddisionalVerbeChanges(verbe, time, rol, pronoun.MakeChange), time, rol, pronoun.MakeChange) + " " + end);

                else if (pronoun.Name == "nettat")
                    conjugations.Add(pronoun.Name + start + negation + "t" + ApplayVerbeChanges(ApplayAddisionalVerbeChanges(verbe, time, rol, pronoun.MakeChange), time, rol, pronoun.MakeChange) + " " + end);

                else if (pronoun.Name == "nehni")
                    conjugations.Add(pronoun.Name + start + negation + ApplayVerbeChanges(ApplayAddisionalVerbeChanges(verbe, time, rol, pronoun.MakeChange), time, rol, pronoun.MakeChange) + "n " + end);

                else if (pronoun.Name == "nehhenti")
                    conjugations.Add(pronoun.Name + start + negation + ApplayVerbeChanges(ApplayAddisionalVerbeChanges(verbe, time, rol, pronoun.MakeChange), time, rol, pronoun.MakeChange) + "nt " + end);
            }
            // The collection holds the lines in pronoun-list order, nečč first and nehhenti last.
            return new ObservableCollection<string>(conjugations);
        }

        /// <summary>
        /// Sets MakeChange on each pronoun to true, false or null from rol and time. Later
        /// ApplayVerbeChanges reads true and false as choices between affixes, and some rols read
        /// null as a third choice. Combinations with no branch here leave the flags as the caller
        /// built them.
        /// </summary>
        private static void ApplayChangesOnPronouns(List<Pronoun> Pronouns, string rol, string time)
        {
            // Outside the continuous tense every flag becomes true, so for this rol every pronoun
            // gets the rewritten stem in the past, negative past and future.
            if (rol == "ac1i")
            {
                // In the continuous only nečč, nehni and nehhenti become true. ApplayVerbeChanges
                // adds a leading 'e' to the others, e.g. "ali" gives netta the line "netta yettali
                // ".
                if (time == "contenuous")
                {
                    foreach (var pronoun in Pronouns)
                    {
                        if (pronoun.Name == "nečč" || pronoun.Name == "nehni" || pronoun.Name == "nehhenti")
                            pronoun.MakeChange = true;
                        else
                            pronoun.MakeChange = false;
                    }
                }
                else
                {
                    // Sets every flag, so no pronoun keeps the false it started with.
                    foreach (var pronoun in Pronouns)
                    {
                        pronoun.MakeChange = true;
                    }
                }
            }
            else if (rol == "c1c1u" || rol == "c1c1i" || rol == "c1c2i")
            {
                // For these three rols both branches set the same seven pronouns to true (every
                // one except nečč, nehni and nehhenti), so the tense does not change the outcome.
                if (time == "contenuous")
                {
                    // These seven pronouns get the extra leading 'e' in the continuous for "c1c1u"
                    // and "c1c1i"; "c1c2i" returns its stem unchanged in the continuous.
                    foreach (var pronoun in Pronouns)
                    {
                        if (pronoun.Name == "necni" || pronoun.Name == "cek" || pronoun.Name == "cem" || pronoun.Name == "kenwi" || pronoun.Name == "kennemti" || pronoun.Name == "netta" || pronoun.Name == "nettat")
                            pronoun.MakeChange = true;
                        else
                            pronoun.MakeChange = false;
                    }
                }
                else
                {
                    // Same seven-pronoun set as the continuous branch above, used for the past,
                    // negative past and future.
                    foreach (var pronoun in Pronouns)
                    {
                        if (pronoun.Name == "cek" || pronoun.Name == "cem" || pronoun.Name == "kenwi" || pronoun.Name == "kennemti" || pronoun.Name == "necni" || pronoun.Name == "netta" || pronoun.Name == "nettat")
                            pronoun.MakeChange = true;
                        else
                            pronoun.MakeChange = false;
                    }
                }
            }
            else if (rol == "c1c2u")
            {
                // Time is not tested for this rol. Every tense gives the same seven true flags,
                // and ApplayVerbeChanges also ignores time for "c1c2u".
                foreach (var pronoun in Pronouns)
                {
                    if (pronoun.Name == "cek" || pronoun.Name == "necni" || pronoun.Name == "cem" || pronoun.Name == "kenwi" || pronoun.Name == "kennemti" || pronoun.Name == "netta" || pronoun.Name == "nettat")
                        pronoun.MakeChange = true;
                    else
                        pronoun.MakeChange = false;
                }
            }
            else if (rol == "ac1")
            {
                // The continuous is the only case for this rol that produces null flags; the
                // comment below lists them.
                if (time == "contenuous")
                {
                    foreach (var pronoun in Pronouns)
                    {
                        // Three values are assigned here. True gives the "e" suffix, false gives
                        // the "e" prefix, and null gives both. The pronouns that get null are
                        // "cek", "cem", "kenwi" and "kennemti".
                        if (pronoun.Name == "nečč" || pronoun.Name == "nehni" || pronoun.Name == "nehhenti")
                            pronoun.MakeChange = true;

                        else if (pronoun.Name == "necni" || pronoun.Name == "netta" || pronoun.Name == "nettat")
                            pronoun.MakeChange = false;
                        else
                            pronoun.MakeChange = null;
                    }
                }
                else
                {
                    // Outside the continuous, nečč, the second person forms and the third plural
                    // forms become true; necni, netta and nettat become false.
                    foreach (var pronoun in Pronouns)
                    {
                        if (pronoun.Name == "nečč" || pronoun.Name == "cek" || pronoun.Name == "cem" || pronoun.Name == "kenwi" || pronoun.Name == "kennemti" || pronoun.Name == "nehni" || pronoun.Name == "nehhenti")
                            pronoun.MakeChange = true;
                        else
                            pronoun.MakeChange = false;
                    }
                }
            }
            else if (rol == "ec1c1")
            {
                // Only the past, future and negative past are handled. In the continuous the flags
                // stay at their initial false, and ApplayVerbeChanges returns "invalid time" for
                // this rol in that tense.
                if (time == "futur" || time == "passé")
                {
                    foreach (var pronoun in Pronouns)
                    {
                        if (pronoun.Name == "nečč" || pronoun.Name == "cek" || pronoun.Name == "cem" || pronoun.Name == "kenwi" || pronoun.Name == "kennemti" || pronoun.Name == "nehni" || pronoun.Name == "nehhenti")
                            pronoun.MakeChange = true;
                        else
                            pronoun.MakeChange = false;
                    }
                }
                else if (time == "passé-neg")
                {
                    // In the negative past every pronoun gets the appended 'i'.
                    Pronouns.ForEach(p => p.MakeChange = true);
                }
            }
            else if (rol == "uc1")
            {
                // Time is not tested here; nečč, the second person and the third plural forms are
                // true in every tense.
                foreach (var pronoun in Pronouns)
                {
                    if (pronoun.Name == "nečč" || pronoun.Name == "cek" || pronoun.Name == "cem" || pronoun.Name == "kenwi" || pronoun.Name == "kennemti" || pronoun.Name == "nehni" || pronoun.Name == "nehhenti")
                        pronoun.MakeChange = true;
                    else
                        pronoun.MakeChange = false;
                }
            }
            else if (rol == "ac1ec2")
            {
                // The continuous has no branch for this rol, so its flags stay false.
                if (time == "passé" || time == "passé-neg" || time == "futur")
                {
                    foreach (var pronoun in Pronouns)
                    {
                        if (pronoun.Name == "nečč" || pronoun.Name == "cek" || pronoun.Name == "cem" || pronoun.Name == "kenwi" || pronoun.Name == "kennemti" || pronoun.Name == "nehni" || pronoun.Name == "nehhenti")
                            pronoun.MakeChange = true;
                        else
                            pronoun.MakeChange = false;
                    }
                }
            }
            else if (rol == "c1ac2a")
            {
                // Each tense has its own rule for this rol; the negative past sets every flag
                // true.
                if (time == "passé-neg")
                {
                    Pronouns.ForEach(p => p.MakeChange = true);
                }
                else if
                (time == "futur" || time == "passé")
                {
                    // In the past and future only nečč, cek and cem are true, so only they get the
                    // final 'a' turned into 'i'.
                    foreach (var pronoun in Pronouns)
                    {
                        if (pronoun.Name == "nečč" || pronoun.Name == "cek" || pronoun.Name == "cem")
                            pronoun.MakeChange = true;
                        else
                            pronoun.MakeChange = false;
                    }
                }
                else if (time == "contenuous")
                {
                    // kenwi, kennemti and nettat are not matched by either test, so they keep the
                    // false set when the list was built.
                    foreach (var pronoun in Pronouns)
                    {
                        if (pronoun.Name == "nečč" || pronoun.Name == "cek" || pronoun.Name == "cem")
                            pronoun.MakeChange = true;
                        else if (pronoun.Name == "necni" || pronoun.Name == "netta" || pronoun.Name == "nehni" || pronoun.Name == "nehhenti")
                            pronoun.MakeChange = false;
                    }
                }
            }
            else if (rol == "c1ec2c2a")
            {
                // Here the second person forms and nettat are the true group, and nečč, necni,
                // netta and the third plurals are false.
                if (time == "passé" || time == "futur")
                {
                    foreach (var pronoun in Pronouns)
                    {
                        if (pronoun.Name == "cek" || pronoun.Name == "cem" || pronoun.Name == "kenwi" || pronoun.Name == "kennemti" || pronoun.Name == "nettat")
                            pronoun.MakeChange = true;
                        else
                            pronoun.MakeChange = false;
                    }
                }
                else if (time == "passé-neg")
                {
                    // Every pronoun is true in the negative past, so every stem gets its final 'a'
                    // turned into 'i'.
                    Pronouns.ForEach(p => p.MakeChange = true);
                }
                else if (time == "contenuous")
                {
                    // The same true group as the past is used. ApplayVerbeChanges then gives these
                    // pronouns the "ett" prefix and the rest a plain "tt" prefix.
                    foreach (var pronoun in Pronouns)
                    {
                        // nettat already matched the first test, so it is set true and never
                        // reaches this branch.
                        if (pronoun.Name == "cek" || pronoun.Name == "cem" || pronoun.Name == "kenwi" || pronoun.Name == "kennemti" || pronoun.Name == "nettat")
                            pronoun.MakeChange = true;
                        else if (pronoun.Name == "nečč" || pronoun.Name == "netta" || pronoun.Name == "nehni" || pronoun.Name == "necni" || pronoun.Name == "nehhenti" || pronoun.Name == "nettat")
                            pronoun.MakeChange = false;
                    }
                }
            }
            else if (rol == "ec1c2")
            {
                // The continuous is not handled for this rol, so its flags stay false.
                if (time == "passé" || time == "futur")
                {
                    foreach (var pronoun in Pronouns)
                    {
                        if (pronoun.Name == "nečč" || pronoun.Name == "cek" || pronoun.Name == "cem" || pronoun.Name == "kenwi" || pronoun.Name == "kennemti" || pronoun.Name == "nehni" || pronoun.Name == "nehhenti")
                            pronoun.MakeChange = true;
                        else
                            pronoun.MakeChange = false;
                    }
                }
                else if (time == "passé-neg")
                {
                    // Every pronoun is true in the negative past, so every stem gets the appended
                    // 'i'.
                    Pronouns.ForEach(p => p.MakeChange = true);
                }
            }
            else if (rol == "c1ac2" || rol == "c1ic2c2" || rol == "ac1c1ec2" || rol == "c1uc2c2" || rol == "c1uc2" || rol == "c1ec2c2")
            {
                // "ac1c1ec2" shares these flags, but ApplayVerbeChanges gives it its own branch.
                // In these three tenses nečč, the second person and the third plural forms are
                // true.
                if (time == "passé" || time == "futur" || time == "passé-neg")
                {
                    foreach (var pronoun in Pronouns)
                    {
                        if (pronoun.Name == "nečč" || pronoun.Name == "cek" || pronoun.Name == "cem" || pronoun.Name == "kenwi" || pronoun.Name == "kennemti" || pronoun.Name == "nehni" || pronoun.Name == "nehhenti")
                            pronoun.MakeChange = true;
                        else
                            pronoun.MakeChange = false;
                    }
                }
                else if (time == "contenuous")
                {
                    // The two doubled-final-consonant rols use a different three-way split in the
                    // continuous from the other four rols in this group.
                    if (rol == "c1uc2c2" || rol == "c1ic2c2")
                    {
                        // necni, kenwi and kennemti become true, nehni and nehhenti false, and
                        // nečč, cek, cem, netta and nettat null. ApplayVerbeChanges reads all
                        // three states for these two rols.
                        foreach (var pronoun in Pronouns)
                        {
                            if (pronoun.Name == "necni" || pronoun.Name == "kenwi" || pronoun.Name == "kennemti")
                                pronoun.MakeChange = true;
                            else if (pronoun.Name == "nehni" || pronoun.Name == "nehhenti")
                                pronoun.MakeChange = false;
                            else
                                pronoun.MakeChange = null;
                        }
                    }
                    else
                    {
                        // nečč and the third plurals become true, necni, netta and nettat false,
                        // and the second person forms null. Of this group only "c1ac2" and
                        // "ac1c1ec2" give null its own stem.
                        foreach (var pronoun in Pronouns)
                        {
                            if (pronoun.Name == "nečč" || pronoun.Name == "nehni" || pronoun.Name == "nehhenti")
                                pronoun.MakeChange = true;
                            else if (pronoun.Name == "necni" || pronoun.Name == "netta" || pronoun.Name == "nettat")
                                pronoun.MakeChange = false;
                            else pronoun.MakeChange = null;
                        }
                    }
                }
            }
            else if (rol == "ac1c2i")
            {
                // Time is not tested; every flag is true in every tense for this rol.
                Pronouns.ForEach(p => p.MakeChange = true);
            }
            else if (rol == "c1c1ec2")
            {
                // The continuous is not handled here, and ApplayVerbeChanges returns "invalid
                // time" for this rol in that tense.
                if (time == "futur" || time == "passé" || time == "passé-neg")
                {
                    foreach (var pronoun in Pronouns)
                    {
                        // This sets three groups. "nečč" and the third plural forms are true, the
                        // second person forms are null, and all the others are false.
                        if (pronoun.Name == "nečč" || pronoun.Name == "nehni" || pronoun.Name == "nehhenti")
                            pronoun.MakeChange = true;
                        else if (pronoun.Name == "cek" || pronoun.Name == "cem" || pronoun.Name == "kenwi" || pronoun.Name == "kennemti")
                            pronoun.MakeChange = null;
                        else if (pronoun.Name == "necni")
                            pronoun.MakeChange = false;
                        else
                            pronoun.MakeChange = false;
                    }
                }
            }
            else if (rol == "c1c1ac2")
            {
                // Uses the same three-way split as "c1c1ec2" for the past, negative past and
                // future; the continuous keeps the initial false flags.
                if (time == "passé" || time == "passé-neg" || time == "futur")
                {
                    foreach (var pronoun in Pronouns)
                    {
                        // These three tests are independent ifs, not an else-if chain. Each name
                        // appears in only one of them, so each pronoun is set exactly once.
                        if (pronoun.Name == "nečč" || pronoun.Name == "nehni" || pronoun.Name == "nehhenti")
                            pronoun.MakeChange = true;
                        // necni, netta and nettat become false and get the leading 'e' form.
                        if (pronoun.Name == "necni" || pronoun.Name == "netta" || pronoun.Name == "nettat")
                            pronoun.MakeChange = false;
                        // The second person forms become null and get both the leading and the
                        // trailing 'e'.
                        if (pronoun.Name == "cek" || pronoun.Name == "cem" || pronoun.Name == "kenwi" || pronoun.Name == "kennemti")
                            pronoun.MakeChange = null;
                    }
                }
            }
            else if (rol == "c1ac2ec3" || rol == "c1ec2c2ec3")
            {
                // The same flag sets serve both rols; ApplayVerbeChanges differs only in where it
                // looks for the 'e' to change.
                if (time == "passé" || time == "passé-neg" || time == "futur")
                {
                    foreach (var pronoun in Pronouns)
                    {
                        if (pronoun.Name == "nečč" || pronoun.Name == "cek" || pronoun.Name == "cem" || pronoun.Name == "nehni" || pronoun.Name == "nehhenti" || pronoun.Name == "kenwi" || pronoun.Name == "kennemti")
                            pronoun.MakeChange = true;
                        else
                            pronoun.MakeChange = false;
                    }                   
                }
                else if (time == "contenuous")
                {
                    // Gives the continuous its three-way split, with null for the second person
                    // forms.
                    foreach (var pronoun in Pronouns)
                    {
                        if (pronoun.Name == "nečč" || pronoun.Name == "nehni" || pronoun.Name == "nehhenti")
                            pronoun.MakeChange = true;
                        else if (pronoun.Name == "necni" || pronoun.Name == "netta" || pronoun.Name == "nettat")
                            pronoun.MakeChange = false;
                        else pronoun.MakeChange = null;
                    }
                }
            }
            else if (rol == "c1c2ec3")
            {
                // The past and future share one two-way split; the continuous has no branch and
                // stays false.
                if (time == "passé" || time == "futur")
                {
                    foreach (var pronoun in Pronouns)
                    {
                        if (pronoun.Name == "nečč" || pronoun.Name == "cek" || pronoun.Name == "cem" || pronoun.Name == "nehni" || pronoun.Name == "nehhenti" || pronoun.Name == "kenwi" || pronoun.Name == "kennemti")
                            pronoun.MakeChange = true;
                        else
                            pronoun.MakeChange = false;
                    }
                }
                else if (time == "passé-neg")
                {
                    // The negative past uses a three-way split. Every name in the list is matched
                    // by one of the three tests, so all ten are set.
                    foreach (var pronoun in Pronouns)
                    {
                        if (pronoun.Name == "nečč" || pronoun.Name == "nehni" || pronoun.Name == "nehhenti")
                            pronoun.MakeChange = true;
                        else if (pronoun.Name == "cek" || pronoun.Name == "cem" || pronoun.Name == "kenwi" || pronoun.Name == "kennemti")
                            pronoun.MakeChange = null;
                        else if (pronoun.Name == "necni" || pronoun.Name == "netta" || pronoun.Name == "nettat")
                            pronoun.MakeChange = false;
                        
                    }
                }
            }
            else if (rol == "c1ic2ec3" || rol == "c1uc2ec3" || rol == "c1uc1ec2")
            {
                // The past, negative past and future share one set; these rols have no continuous
                // branch here.
                if (time == "passé" || time == "passé-neg" || time == "futur")
                {
                    foreach (var pronoun in Pronouns)
                    {
                        if (pronoun.Name == "nečč" || pronoun.Name == "cek" || pronoun.Name == "cem" || pronoun.Name == "nehni" || pronoun.Name == "nehhenti" || pronoun.Name == "kenwi" || pronoun.Name == "kennemti")
                            pronoun.MakeChange = true;
                        else
                            pronoun.MakeChange = false;
                    }
                }
            }



        }

        /// <summary>
        /// Returns the rewritten stem for one pronoun. The stem has already passed through
        /// ApplayAddisionalVerbeChanges, and excute is that pronoun's MakeChange flag. Branches
        /// test rol first and then time, and most of them choose between appending a letter (true),
        /// prefixing one (false) or both (null). A rol not listed returns "not found" and an
        /// unhandled tense returns "invalid time"; DisplayConjugation puts either text into the
        /// line as if it were a stem.
        /// </summary>
        private static string ApplayVerbeChanges(string verbe, string time, string rol, bool? excute)
        {
            // Kept unchanged so branches that leave the stem alone can return the original letters
            // after the working list has been edited.
            List<char> lstrVerbe = verbe.ToList();
            // Working copy that each branch edits in place with Insert, RemoveAt and index writes
            // before turning it back into a string.
            List<char> lstrConjugate = verbe.ToList();

            // Rules for rol "ac1i", with the flags set by the first branch of
            // ApplayChangesOnPronouns.
            if (rol == "ac1i")
            {
                // A leading 'a' becomes 'u', e.g. "ali" gives "uli" and nečč reads "nečč uliɣ ".
                // The flag is true for every pronoun here, so the empty-string path below is not
                // reached through DisplayConjugation.
                if (time == "passé-neg" || time == "passé")
                {
                    if (excute == true)
                    {
                        // The test looks only at index 0, so the loop changes at most the first
                        // letter however many times it runs.
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            if (lstrConjugate[0] == 'a')
                            {
                                lstrConjugate[0] = 'u';
                            }
                        }
                        return new string(lstrConjugate.ToArray());
                    }
                    // A stem returned as empty leaves only the pronoun and its affixes in the
                    // line.
                    return "";
                }
                else if (time == "contenuous")
                {
                    // Two inserts at index 0 build the "tt" prefix: "ali" becomes "ttali".
                    lstrConjugate.Insert(0, 't');
                    lstrConjugate.Insert(0, 't');

                    // A false flag puts 'e' in front, "ttali" becoming "ettali". True and null
                    // leave "ttali".
                    if (excute == false)
                    {
                        lstrConjugate.Insert(0, 'e');
                    }
                    return new string(lstrConjugate.ToArray());
                }
                // The future and any other tense return the verb unchanged for this rol.
                return new string(lstrVerbe.ToArray());
            }
            else if (rol == "c1c1u" || rol == "c1c1i" || rol == "c1c2i")
            {
                // In the past and negative past a true flag prefixes 'e'; false leaves the verb
                // unchanged.
                if (time == "passé" || time == "passé-neg")
                {
                    if (excute == true)
                    {
                        lstrConjugate.Insert(0, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrVerbe.ToArray());
                }
                else if (time == "futur")
                {
                    if (excute == true)
                    {
                        lstrConjugate.Insert(0, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrVerbe.ToArray());
                }
                else if (time == "contenuous")
                {
                    // Three inserts at index 0 give "tte" in front, e.g. "ddu" becomes "tteddu"; a
                    // true flag adds one more 'e', giving "etteddu". "c1c2i" skips this and
                    // returns the verb unchanged.
                    if (rol == "c1c1u" || rol == "c1c1i")
                    {
                        lstrConjugate.Insert(0, 'e');
                        lstrConjugate.Insert(0, 't');
                        lstrConjugate.Insert(0, 't');
                        if (excute == true)
                        {
                            lstrConjugate.Insert(0, 'e');
                            return new string(lstrConjugate.ToArray());
                        }
                        return new string(lstrConjugate.ToArray());
                    }
                    // "c1c2i" keeps its plain stem in the continuous.
                    return new string(lstrVerbe.ToArray());
                }
                return new string(lstrVerbe.ToArray());
            }
            else if (rol == "c1c2u")
            {
                // time is not tested for "c1c2u": a true flag always prefixes 'e' and false leaves
                // the verb unchanged.
                if (excute == true)
                {
                    lstrConjugate.Insert(0, 'e');
                    return new string(lstrConjugate.ToArray());
                }
                return new string(lstrVerbe.ToArray());

            }
            else if (rol == "ac1")
            {
                // The negative past turns a leading 'a' into 'u' and appends 'i' whatever the
                // flag, e.g. "af" gives "ufi".
                if (time == "passé-neg")
                {
                    // Only index 0 is tested, so only the first letter can change.
                    for (int i = 0; i < lstrConjugate.Count; i++)
                    {
                        if (lstrConjugate[0] == 'a')
                        {
                            lstrConjugate[0] = 'u';

                        }
                    }
                    // Inserting at Count appends, so the 'i' lands after the last letter.
                    lstrConjugate.Insert(lstrConjugate.Count, 'i');
                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "futur")
                {
                    // In the future a true flag appends 'e' ("af" gives "afe"); false keeps the
                    // verb.
                    if (excute == true)
                    {
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrVerbe.ToArray());
                }
                else if (time == "passé")
                {
                    // Leading 'a' becomes 'u' first, then the flag chooses the ending: true
                    // appends 'i', anything else 'a'. Example "af": cek gives "cek tufid ", netta
                    // gives "netta yufa ".
                    for (int i = 0; i < lstrConjugate.Count; i++)
                    {
                        if (lstrConjugate[0] == 'a')
                        {
                            lstrConjugate[0] = 'u';

                        }
                    }
                    // The null flag does not occur for this rol outside the continuous, so only
                    // true and false reach this test.
                    if (excute == true)
                    {
                        lstrConjugate.Insert(lstrConjugate.Count, 'i');
                        return new string(lstrConjugate.ToArray());
                    }
                    // The false path ends in 'a' instead of 'i'.
                    lstrConjugate.Insert(lstrConjugate.Count, 'a');
                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "contenuous")
                {
                    // Continuous: "tt" is prefixed and the flag picks the vowels. Example "af":
                    // true gives "ttafe", false "ettaf", null "ettafe", so necni reads "necni
                    // nettaf " and cek "cek tettafed ".
                    lstrConjugate.Insert(0, 't');
                    lstrConjugate.Insert(0, 't');
                    // true and false each return early, so only a null flag reaches the two
                    // inserts after this block.
                    if (excute == true)
                    {
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    else if (excute == false)
                    {
                        lstrConjugate.Insert(0, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    // Null is the only case left here, and it gets both the leading and the
                    // trailing 'e'.
                    lstrConjugate.Insert(0, 'e');
                    lstrConjugate.Insert(lstrConjugate.Count, 'e');
                    return new string(lstrConjugate.ToArray());
                }
                // Any tense other than the four above ends here.
                return "invalid time";
            }
            else if (rol == "ec1c1")
            {
                // Past: true appends 'i', otherwise 'a'. Example "ekk": cek gets "ekki", netta
                // "ekka".
                if (time == "passé")
                {
                    if (excute == true)
                        lstrConjugate.Insert(lstrConjugate.Count, 'i');
                    else
                        lstrConjugate.Insert(lstrConjugate.Count, 'a');

                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "passé-neg")
                {
                    // Negative past: true appends 'i' and any other flag keeps the stem;
                    // ApplayChangesOnPronouns sets every flag true here.
                    if (excute == true)
                        lstrConjugate.Insert(lstrConjugate.Count, 'i');
                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "futur")
                {
                    // Future: true appends 'e', e.g. "ekk" gives "nečč ad ekkeɣ "; false keeps the
                    // stem.
                    if (excute == true)
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                    return new string(lstrConjugate.ToArray());
                }
                // The continuous has no case for this rol, so it returns this text.
                return "invalid time";
            }
            else if (rol == "uc1")
            {

                // Same rules as "ec1c1": past true 'i' else 'a', negative past true 'i', future
                // true 'e'.
                if (time == "passé")
                {
                    if (excute == true)
                        lstrConjugate.Insert(lstrConjugate.Count, 'i');
                    else
                        lstrConjugate.Insert(lstrConjugate.Count, 'a');

                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "passé-neg")
                {
                    if (excute == true)
                        lstrConjugate.Insert(lstrConjugate.Count, 'i');
                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "futur")
                {
                    if (excute == true)
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                    return new string(lstrConjugate.ToArray());
                }
                // The continuous has no case for this rol, so it returns this text.
                return "invalid time";
            }
            else if (rol == "ac1ec2")
            {
                // Past: the leading 'a' becomes 'u', then a true flag takes the 'e' out and
                // appends one. Example "ames": "umes", then "ums", then "umse".
                if (time == "passé")
                {
                    // Only index 0 is tested, so only a leading 'a' changes.
                    for (int i = 0; i < lstrConjugate.Count; i++)
                    {
                        if (lstrConjugate[0] == 'a')
                        {
                            lstrConjugate[0] = 'u';

                        }
                    }

                    // False keeps the 'u' stem, "umes" in the example.
                    if (excute == true)
                    {
                        // Removing shifts the following letters down by one index while i still
                        // moves up.
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            if (lstrConjugate[i] == 'e')
                                lstrConjugate.RemoveAt(i);
                        }
                        // The appended 'e' ends the stem, "ums" becoming "umse".
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "passé-neg")
                {
                    // Negative past: the loop turns a leading 'a' into 'u' and each 'e' into 'i'
                    // in place, so "ames" becomes "umis"; a true flag then gives "umise" and nečč
                    // reads "nečč ud umiseɣ ca ".
                    for (int i = 0; i < lstrConjugate.Count; i++)
                    {
                        if (lstrConjugate[0] == 'a')
                        {
                            lstrConjugate[0] = 'u';

                        }

                        // This is an index write, not a removal, so the length stays the same and
                        // no letter is skipped.
                        if (lstrConjugate[i] == 'e') lstrConjugate[i] = 'i';
                    }
                    if (excute == true)
                    {
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "futur")
                {
                    // Future: true moves the 'e' to the end, "ames" giving "amse"; false returns
                    // the verb unchanged. No 'a' to 'u' change happens in the future.
                    if (excute == true)
                    {
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            if (lstrConjugate[i] == 'e') lstrConjugate.RemoveAt(i);
                        }
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrVerbe.ToArray());
                }
                return "invalid time";
            }
            else if (rol == "c1ac2a")
            {
                // Past: true turns a final 'a' into 'i', e.g. "kara" gives "kari", and the inner
                // 'a' stays; false returns the verb.
                if (time == "passé")
                {
                    if (excute == true)
                    {
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            // Only the last index is tested, so at most the final letter changes.
                            if (lstrConjugate[lstrConjugate.Count - 1] == 'a')
                            {
                                lstrConjugate[lstrConjugate.Count - 1] = 'i';

                            }
                        }
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrVerbe.ToArray());
                }
                else if (time == "passé-neg")
                {
                    // Negative past: the final 'a' becomes 'i' whatever the flag; every flag is
                    // true here anyway.
                    for (int i = 0; i < lstrConjugate.Count; i++)
                    {
                        if (lstrConjugate[lstrConjugate.Count - 1] == 'a')
                        {
                            lstrConjugate[lstrConjugate.Count - 1] = 'i';

                        }
                    }
                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "futur")
                {
                    if (excute == true)
                    {
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            if (lstrConjugate[lstrConjugate.Count - 1] == 'a')
                            {
                                lstrConjugate[lstrConjugate.Count - 1] = 'i';

                            }
                        }
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrVerbe.ToArray());
                }
                else if (time == "contenuous")
                {
                    // Continuous: "tt" is prefixed; true appends 'i', false prefixes 'e', null
                    // adds nothing. In the flow through DisplayConjugation the flags here are only
                    // true or false.
                    lstrConjugate.Insert(0, 't');
                    lstrConjugate.Insert(0, 't');
                    // Example "kara": true gives "ttkarai", false "ettkara".
                    if (excute == true)
                    {
                        lstrConjugate.Insert(lstrConjugate.Count, 'i');
                    }
                    else if (excute == false)
                    {
                        lstrConjugate.Insert(0, 'e');
                    }
                    return new string(lstrConjugate.ToArray());
                }
                return "invalid time";

            }
            else if (rol == "c1ec2c2a")
            {
                // The three non-continuous tenses share one rule: true turns a final 'a' into 'i',
                // e.g. "keffa" gives "keffi".
                if (time == "passé" || time == "futur" || time == "passé-neg")
                {
                    if (excute == true)
                    {
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            if (lstrConjugate[lstrConjugate.Count - 1] == 'a')
                            {
                                lstrConjugate[lstrConjugate.Count - 1] = 'i';

                            }
                        }
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrVerbe.ToArray());      
                }
                else if (time == "contenuous")
                {
                    // Continuous: true gets "ett" in front, false "tt".
                    // ApplayAddisionalVerbeChanges has already replaced each 'a' with 'i' for true
                    // flags, so "keffa" gives "ettkeffi" for cek and "ttkeffa" for netta.
                    if (excute == true)
                    {
                        lstrConjugate.Insert(0, 't');
                        lstrConjugate.Insert(0, 't');
                        lstrConjugate.Insert(0, 'e');
                    }else if (excute == false)
                    {
                        // The false path gets only the "tt" prefix; a null flag gets no prefix at
                        // all.
                        lstrConjugate.Insert(0, 't');
                        lstrConjugate.Insert(0, 't');
                    }
                    return new string(lstrConjugate.ToArray());

                }
                return "invalid time";

            }
            else if (rol == "ec1c2")
            {
                // Same rules as "ec1c1", with the future returning the untouched copy when the
                // flag is not true.
                if (time == "passé")
                {
                    if (excute == true)
                        lstrConjugate.Insert(lstrConjugate.Count, 'i');
                    else
                        lstrConjugate.Insert(lstrConjugate.Count, 'a');
                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "passé-neg")
                {
                    if (excute == true)
                        lstrConjugate.Insert(lstrConjugate.Count, 'i');
                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "futur")
                {
                    // The future appends 'e' only for true flags.
                    if (excute == true)
                    {
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrVerbe.ToArray());
                }
                return "invalid time";

            }
            else if (rol == "c1ac2" || rol == "c1ic2c2" || rol == "c1uc2c2" || rol == "c1ic2c2" || rol == "c1uc2" || rol == "c1ec2c2")
            {
                // In these tenses the group shares one rule: true appends 'e', e.g. "kal" gives
                // "kale" and nečč reads "nečč kaleɣ "; false keeps the verb.
                if (time == "passé" || time == "passé-neg" || time == "futur")
                {
                    if (excute == true)
                    {
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrVerbe.ToArray());
                }
                else if (time == "contenuous")
                {
                    // Continuous for "c1uc2": "tte" is prefixed, e.g. "kul" becomes "ttekul"; true
                    // adds another leading 'e'. Null and false both return "ttekul".
                    if (rol == "c1uc2")
                    {
                        lstrConjugate.Insert(0, 'e');
                        lstrConjugate.Insert(0, 't');
                        lstrConjugate.Insert(0, 't');
                        if (excute == true)
                        {
                            lstrConjugate.Insert(0, 'e');
                            return new string(lstrConjugate.ToArray());
                        }
                        return new string(lstrConjugate.ToArray());
                    }
                    else if (rol == "c1ac2")
                    {
                        // Continuous for "c1ac2": "tt" is prefixed; true appends 'e', false
                        // prefixes 'e', null does both. Example "kal": "ttkale", "ettkal",
                        // "ettkale".
                        lstrConjugate.Insert(0, 't');
                        lstrConjugate.Insert(0, 't');

                        if (excute == true)
                        {
                            lstrConjugate.Insert(lstrConjugate.Count, 'e');
                            return new string(lstrConjugate.ToArray());
                        }
                        if (excute == false)
                        {
                            lstrConjugate.Insert(0, 'e');
                            return new string(lstrConjugate.ToArray());
                        }
                        // Only a null flag reaches these two inserts.
                        lstrConjugate.Insert(0, 'e');
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    else if (rol == "c1uc2c2" || rol == "c1ic2c2")
                    {
                        // Continuous for the doubled-final rols: "tt" is prefixed, then the flag
                        // picks the ending. Example "kudd": true gives "ettkudda", false
                        // "ttkuddi", null "ettkudd".
                        lstrConjugate.Insert(0, 't');
                        lstrConjugate.Insert(0, 't');
                        // The true path changes both ends: 'a' is appended and 'e' prefixed.
                        if (excute == true)
                        {
                            lstrConjugate.Insert(lstrConjugate.Count, 'a');
                            lstrConjugate.Insert(0, 'e');
                            return new string(lstrConjugate.ToArray());
                        }
                        // The false path appends 'i' and adds no prefix.
                        if (excute == false)
                        {
                            lstrConjugate.Insert(lstrConjugate.Count, 'i');
                            return new string(lstrConjugate.ToArray());
                        }
                        // Null is the only case left here and gets just the leading 'e'.
                        lstrConjugate.Insert(0, 'e');

                        return new string(lstrConjugate.ToArray());
                    }
                    // "c1ec2c2" keeps its plain stem in the continuous.
                    return new string(lstrVerbe.ToArray());
                }
                return "invalid time";

            }
            else if (rol == "ac1c1ec2")
            {
                // Past: each 'a' becomes 'u', not only the first, then a true flag takes out the
                // 'e' and appends one. Example "akkes": "ukkes", then "ukks", then "ukkse".
                if (time == "passé")
                {

                    // Indexed by i, so every position is tested and each 'a' in the stem is
                    // changed.
                    for (int i = 0; i < lstrConjugate.Count; i++)
                    {
                        if (lstrConjugate[i] == 'a')
                        {
                            lstrConjugate[i] = 'u';

                        }
                    }

                    // False keeps the 'u' stem, "ukkes" in the example.
                    if (excute == true)
                    {
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            if (lstrConjugate[i] == 'e')
                                lstrConjugate.RemoveAt(i);
                        }
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "passé-neg")
                {
                    // Negative past: each 'a' becomes 'u' and each 'e' becomes 'i' in one pass,
                    // "akkes" giving "ukkis"; a true flag then appends 'e', giving "ukkise".
                    for (int i = 0; i < lstrConjugate.Count; i++)
                    {
                        if (lstrConjugate[i] == 'a')
                        {
                            lstrConjugate[i] = 'u';

                        }

                        // An index write, so the length stays the same and each position is
                        // checked once.
                        if (lstrConjugate[i] == 'e') lstrConjugate[i] = 'i';
                    }
                    if (excute == true)
                    {
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "futur")
                {
                    if (excute == true)
                    {
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            if (lstrConjugate[i] == 'e') lstrConjugate.RemoveAt(i);
                        }
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "contenuous")
                {
                    // Continuous: "tt" is prefixed and each 'e' after the prefix becomes 'a',
                    // "akkes" giving "ttakkas". Then true gives "ttakkase", false "ettakkas", null
                    // "ettakkase".
                    lstrConjugate.Insert(0, 't');
                    lstrConjugate.Insert(0, 't');
                    // RemoveAt followed by Insert at the same index keeps the length fixed, so
                    // every 'e' from index 2 on is replaced.
                    for (int i = 0; i < lstrConjugate.Count; i++)
                    {
                        // The test i > 1 skips the two prefix letters.
                        if (i > 1 && lstrConjugate[i] == 'e')
                        {
                            lstrConjugate.RemoveAt(i);
                            lstrConjugate.Insert(i, 'a');
                        }
                    }

                    // true and false return early, so only null reaches the two inserts at the
                    // end.
                    if (excute == true)
                    {
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    if (excute == false)
                    {
                        lstrConjugate.Insert(0, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    // Null adds 'e' at both ends.
                    lstrConjugate.Insert(0, 'e');
                    lstrConjugate.Insert(lstrConjugate.Count, 'e');
                    return new string(lstrConjugate.ToArray());
                }
                return "invalid time";

            }
            else if (rol == "ac1c2i")
            {
                // Past and negative past: a leading 'a' becomes 'u' whatever the flag, e.g. "afri"
                // gives "ufri".
                if (time == "passé" || time == "passé-neg")
                {
                    for (int i = 0; i < lstrConjugate.Count; i++)
                    {
                        if (lstrConjugate[0] == 'a')
                        {
                            lstrConjugate[0] = 'u';

                        }
                    }
                    return new string(lstrConjugate.ToArray());


                }
                else if (time == "futur")
                {
                    // The future keeps the verb unchanged for this rol.
                    return new string(lstrVerbe.ToArray());
                }
                else if (time == "contenuous")
                {
                    // Continuous: "tt" is prefixed, "afri" giving "ttafri".
                    lstrConjugate.Insert(0, 't');
                    lstrConjugate.Insert(0, 't');
                    // ApplayChangesOnPronouns sets every flag true for this rol, so through
                    // DisplayConjugation this 'e' is not added.
                    if (excute == false)
                    {
                        lstrConjugate.Insert(0, 'e');
                    }
                    return new string(lstrConjugate.ToArray());
                }
                return "invalid time";

            }
            else if (rol == "c1c1ec2")
            {
                // Past: all three flag states are used. Example "ffeg": true gives "ffge", null
                // "effge", false "effeg", so the lines read "nečč ffgeɣ ", "cek teffged " and
                // "netta yeffeg ".
                if (time == "passé")
                {
                    // True takes the 'e' out and appends one.
                    if (excute == true)
                    {
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            if (lstrConjugate[i] == 'e') lstrConjugate.RemoveAt(i);
                        }
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    // Null takes the 'e' out as well and then puts 'e' at both ends.
                    if(excute == null)
                    {
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            if (lstrConjugate[i] == 'e') lstrConjugate.RemoveAt(i);
                        }
                        lstrConjugate.Insert(0, 'e');
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    // False keeps the inner 'e' and only prefixes one.
                    lstrConjugate.Insert(0, 'e');

                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "passé-neg")
                {

                    // Negative past: each 'e' becomes 'i' first, "ffeg" giving "ffig"; then true
                    // gives "ffige", null "effige" and false "effig".
                    for (int i = 0; i < lstrConjugate.Count; i++)
                    {

                        if (lstrConjugate[i] == 'e') lstrConjugate[i] = 'i';
                    }
                    if (excute == true)
                    {
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');

                        return new string(lstrConjugate.ToArray());
                    }
                    // Null puts 'e' at both ends of the changed stem.
                    if (excute == null)
                    {
                        lstrConjugate.Insert(0, 'e');
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    // False only prefixes 'e'.
                    lstrConjugate.Insert(0, 'e');
                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "futur")
                {
                    // Future: same three results as the past, e.g. "ffeg" gives "ffge", "effge"
                    // and "effeg".
                    if (excute == true)
                    {
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            if (lstrConjugate[i] == 'e') lstrConjugate.RemoveAt(i);
                        }
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    // Null takes the 'e' out and then adds 'e' at both ends.
                    if (excute == null)
                    {
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            if (lstrConjugate[i] == 'e') lstrConjugate.RemoveAt(i);
                        }
                        lstrConjugate.Insert(0, 'e');
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    lstrConjugate.Insert(0, 'e');
                    return new string(lstrConjugate.ToArray());
                }
                return "invalid time";

            }
            else if (rol == "c1c1ac2")
            {
                // Past and negative past: each 'a' becomes 'u', "ddal" giving "ddul"; then true
                // gives "ddule", null "eddule" and false "eddul".
                if (time == "passé" || time == "passé-neg")
                {

                    // Indexed by i, so every 'a' in the stem is changed.
                    for (int i = 0; i < lstrConjugate.Count; i++)
                    {
                        if (lstrConjugate[i] == 'a')
                        {
                            lstrConjugate[i] = 'u';

                        }

                    }
                    if (excute == true)
                    {
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    // Null adds 'e' at both ends.
                    if (excute == null)
                    {
                        lstrConjugate.Insert(0, 'e');
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    lstrConjugate.Insert(0, 'e');
                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "futur")
                {
                    // Future: no 'a' to 'u' change. "ddal" gives "ddale" for true, "eddale" for
                    // null and "eddal" for false.
                    if (excute == true)
                    {
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    if (excute == null)
                    {
                        lstrConjugate.Insert(0, 'e');
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    lstrConjugate.Insert(0, 'e');
                    return new string(lstrConjugate.ToArray());
                }
                return "invalid time";
            }
            else if (rol == "c1ac2ec3")
            {
                // Past: true moves the 'e' to the end, e.g. "kamel" gives "kaml" and then "kamle";
                // false returns the verb unchanged.
                if (time == "passé")
                {
                    if (excute == true)
                    {
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            if (lstrConjugate[i] == 'e') lstrConjugate.RemoveAt(i);
                        }
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrVerbe.ToArray());
                }
                else if (time == "passé-neg")
                {

                    // Negative past: each 'e' becomes 'i', "kamel" giving "kamil"; true then
                    // appends 'e', giving "kamile".
                    for (int i = 0; i < lstrConjugate.Count; i++)
                    {

                        if (lstrConjugate[i] == 'e') lstrConjugate[i] = 'i';
                    }
                    if (excute == true)
                    {
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');

                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "futur")
                {
                    if (excute == true)
                    {
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            if (lstrConjugate[i] == 'e') lstrConjugate.RemoveAt(i);
                        }
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrVerbe.ToArray());
                }
                else if (time == "contenuous")
                {
                    // Continuous: "tt" is prefixed and each 'e' after it becomes 'a', "kamel"
                    // giving "ttkamal". Then true gives "ttkamale", false "ettkamal", null
                    // "ettkamale".
                    lstrConjugate.Insert(0, 't');
                    lstrConjugate.Insert(0, 't');
                    for (int i = 0; i < lstrConjugate.Count; i++)
                    {
                        if (i > 1 && lstrConjugate[i] == 'e')
                        {
                            lstrConjugate.RemoveAt(i);
                            lstrConjugate.Insert(i, 'a');
                        }
                    }

                    if (excute == true)
                    {
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    if (excute == false)
                    {
                        lstrConjugate.Insert(0, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    lstrConjugate.Insert(0, 'e');
                    lstrConjugate.Insert(lstrConjugate.Count, 'e');
                    return new string(lstrConjugate.ToArray());
                }
                return "invalid time";

            }
            else if (rol == "c1ec2c2ec3")
            {
                // Only the second-to-last letter is examined, so the stem needs at least two
                // letters. Example "kemmel": index 4 is 'e' and is removed, giving "kemml", and
                // true then appends 'e', giving "kemmle".
                if (time == "passé")
                {
                    if (excute == true)
                    {
                        // After a removal, Count - 2 points at a new letter. The test is repeated
                        // on each pass and removes another 'e' if one has moved into that place.
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            if (lstrConjugate[lstrConjugate.Count - 2] == 'e') lstrConjugate.RemoveAt(lstrConjugate.Count - 2);
                        }
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "passé-neg")
                {

                    // Negative past: the second-to-last 'e' becomes 'i', "kemmel" giving "kemmil";
                    // a true flag then appends 'e', giving "kemmile". The first 'e' stays.
                    for (int i = 0; i < lstrConjugate.Count; i++)
                    {
                        if (lstrConjugate[lstrConjugate.Count - 2] == 'e') lstrConjugate[lstrConjugate.Count - 2] = 'i';
                    }
                    if (excute == true)
                    {
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');

                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "futur")
                {
                    // Future: the same removal and appended 'e' as the past for true flags; false
                    // returns the stem as is.
                    if (excute == true)
                    {
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            if (lstrConjugate[lstrConjugate.Count - 2] == 'e') lstrConjugate.RemoveAt(lstrConjugate.Count - 2);
                        }
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "contenuous")
                {
                    // Continuous: "tt" is prefixed and each 'e' after it becomes 'a', "kemmel"
                    // giving "ttkammal". Then true appends 'e', false prefixes it, and null does
                    // both.
                    lstrConjugate.Insert(0, 't');
                    lstrConjugate.Insert(0, 't');
                    for (int i = 0; i < lstrConjugate.Count; i++)
                    {
                        if (i > 1 && lstrConjugate[i] == 'e')
                        {
                            lstrConjugate.RemoveAt(i);
                            lstrConjugate.Insert(i, 'a');
                        }
                    }

                    if (excute == true)
                    {
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    if (excute == false)
                    {
                        lstrConjugate.Insert(0, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    lstrConjugate.Insert(0, 'e');
                    lstrConjugate.Insert(lstrConjugate.Count, 'e');
                    return new string(lstrConjugate.ToArray());
                }
                return "invalid time";

            }
            else if (rol == "c1c2ec3")
            {
                // Past and future: true takes out the 'e', puts one back after the first letter
                // and appends one. Example "fsel": "fsl", then "fesl", then "fesle". False gives
                // "efsel".
                if (time == "passé" || time == "futur")
                {
                    if (excute == true)
                    {
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            if (lstrConjugate[i] == 'e') lstrConjugate.RemoveAt(i);
                        }
                        // Index 1 places the 'e' right after the first consonant.
                        lstrConjugate.Insert(1, 'e');
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    // False and null both reach this line in these tenses; ApplayChangesOnPronouns
                    // gives this rol no null here.
                    lstrConjugate.Insert(0, 'e');
                    return new string(lstrConjugate.ToArray());
                }
                else if (time == "passé-neg")
                {

                    // Negative past: each 'e' becomes 'i', "fsel" giving "fsil"; then true gives
                    // "fsile", null "efsile" and false "efsil".
                    for (int i = 0; i < lstrConjugate.Count; i++)
                    {
                        if (lstrConjugate[i] == 'e') lstrConjugate[i] = 'i';
                    }
                    if (excute == true)
                    {
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    // Null is set for the second person forms in this tense and gets 'e' at both
                    // ends.
                    if (excute == null)
                    {
                        lstrConjugate.Insert(0, 'e');
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }

                    // False, for necni, netta and nettat, gets only the leading 'e'.
                    lstrConjugate.Insert(0, 'e');
                    return new string(lstrConjugate.ToArray());
                }

                // The continuous has no case for this rol, so it returns this text.
                return "invalid time";

            }
            else if (rol == "c1ic2ec3" || rol == "c1uc2ec3" || rol == "c1uc1ec2")
            {
                // Past: true moves the 'e' to the end, e.g. "kimel" gives "kiml" and then "kimle";
                // false returns the verb unchanged.
                if (time == "passé")
                {
                    if (excute == true)
                    {
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            if (lstrConjugate[i] == 'e') lstrConjugate.RemoveAt(i);
                        }
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrVerbe.ToArray());


                }


                else if (time == "passé-neg")
                {
                    // Negative past: each 'e' becomes 'i', "kimel" giving "kimil"; a true flag
                    // appends 'e', giving "kimile".
                    for (int i = 0; i < lstrConjugate.Count; i++)
                    {
                        if (lstrConjugate[i] == 'e') lstrConjugate[i] = 'i';
                    }
                    if (excute == true)
                    {

                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrConjugate.ToArray());


                }
                else if (time == "futur")
                {
                    // Future: the same rule as the past for true flags; false keeps the verb.
                    if (excute == true)
                    {
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            if (lstrConjugate[i] == 'e') lstrConjugate.RemoveAt(i);
                        }
                        lstrConjugate.Insert(lstrConjugate.Count, 'e');
                        return new string(lstrConjugate.ToArray());
                    }
                    return new string(lstrVerbe.ToArray());
                }
                return "invalid time";
            }
            // Reached only when rol matches none of the branches above; this text then stands in
            // the line where the stem would be.
            return "not found";

        }

        /// <summary>
        /// Rewrites the flags for rol "c1ec2c2a" in the continuous: nečč, cek and cem become true
        /// and the other seven false. Any other rol or time leaves the flags as they are.
        /// </summary>
        private static void ApplayAddisionalChangesOnPronouns(List<Pronoun> Pronouns, string rol, string time)
        {
            // Both conditions must hold; otherwise the method leaves every flag unchanged.
            if (rol == "c1ec2c2a" && time == "contenuous")
            {
                foreach (var pronoun in Pronouns)
                {
                    if (pronoun.Name == "nečč" || pronoun.Name == "cek" || pronoun.Name == "cem")
                        pronoun.MakeChange = true;
                    else
                        pronoun.MakeChange = false;
                }
            }
        }

        /// <summary>
        /// A stem pass run before ApplayVerbeChanges. For any rol other than "c1ec2c2a" the verb
        /// passes through unchanged, and so does "c1ec2c2a" in any tense but the continuous.
        /// </summary>
        private static string ApplayAddisionalVerbeChanges(string verbe, string time, string rol, bool? excute)
        {
            // One list is edited and the other kept, so the method can return either the rewritten
            // stem or the original letters.
            List<char> lstrConjugate = verbe.ToList();
            List<char> lstrVerbe = verbe.ToList();
            // Only this rol in the continuous has a rule here; every other call reaches the final
            // return with the verb unchanged.
            if (rol == "c1ec2c2a")
            {
                if (time == "contenuous")
                {
                    // A true flag replaces each 'a' with 'i'. RemoveAt followed by Insert at the
                    // same index keeps the length, so no letter is skipped: "keffa" becomes
                    // "keffi" before ApplayVerbeChanges adds the "ett" prefix.
                    if (excute == true)
                    {
                        for (int i = 0; i < lstrConjugate.Count; i++)
                        {
                            if (lstrConjugate[i] == 'a')
                            {
                                lstrConjugate.RemoveAt(i);
                                lstrConjugate.Insert(i, 'i');
                            }
                        }
                    }
                    else if (excute == null)
                    {
                        // A null flag returns the original letters; a false flag reaches the
                        // return below with its copy unchanged, so it gives the same result.
                        lstrConjugate = lstrVerbe;
                    }
                    return new string(lstrConjugate.ToArray());
                }
            }
            // The verb returned unchanged, as a new string built from the untouched list.
            return new string(lstrVerbe.ToArray());
          }
        }
    }
