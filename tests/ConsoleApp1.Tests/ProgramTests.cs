/*
 * Checks the scoring routine against hand-computed totals, then runs the whole console program on
 * a generated input file and compares its printed task answers and the file it writes.
 */
using ConsoleApp1;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ConsoleApp1.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Each expected total equals the six highest scores plus 10 for each dropped score that is
        /// nonzero: 36 - 1 - 2 + 20 = 53, 35 - 0 - 2 + 10 = 43, and 33 - 0 - 0 = 33.
        /// </summary>
        [Theory]
        [InlineData(new[] { 8, 3, 5, 1, 7, 2, 6, 4 }, 53)]
        [InlineData(new[] { 8, 0, 5, 3, 7, 2, 6, 4 }, 43)]
        [InlineData(new[] { 8, 0, 5, 3, 7, 0, 6, 4 }, 33)]
        public void Osszpontszam_DropsTwoLowestWithBonusForRoundsRun(int[] pontok, int vart)
        {
            Assert.Equal(vart, Jatekos.Osszpontszam(pontok));
        }

        static string Sor(string nev, string kategoria, string egyesulet, int pont)
        {
            // Eight equal scores make each total 6 × pont + 20, so pont 1 gives 26 and pont 5
            // gives 50.
            return string.Format("{0};{1};{2};{3}", nev, kategoria, egyesulet, string.Join(";", Enumerable.Repeat(pont, 8)));
        }

        [Fact]
        public void Main_PrintsTasksAndWritesOsszpontFF()
        {
            string mappa = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllLines(Path.Combine(mappa, "fob2016.txt"), new[]
            {
                Sor("Kiss Bela", "Felnott ferfi", "A SE", 1),
                Sor("Nagy Eva", "Noi", "A SE", 2),
                Sor("Toth Anna", "Noi", "n.a.", 5),
                Sor("Szabo Jani", "Felnott ferfi", "B SE", 3),
                Sor("Varga Ede", "Ifjusagi", "A SE", 4),
                Sor("Papp Ede", "Ifjusagi", "B SE", 4),
                Sor("Fekete Ot", "Felnott ferfi", "n.a.", 4),
                Sor("Feher Zeno", "Ifjusagi", "n.a.", 4),
            });
            string regiMappa = Directory.GetCurrentDirectory();
            TextWriter regiKimenet = Console.Out;
            StringWriter kimenet = new StringWriter();
            try
            {
                // The current directory and console output are process-wide, so both are changed
                // only around the entry-point call and restored in finally even if it throws.
                Directory.SetCurrentDirectory(mappa);
                Console.SetOut(kimenet);
                typeof(Jatekos).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetOut(regiKimenet);
                Directory.SetCurrentDirectory(regiMappa);
            }

            // Two of the eight entries are Noi, giving 25%. B SE, with two members, and the n.a.
            // entries are absent from the club list.
            Assert.Equal(new[]
            {
                "3. feladat: Versenyzők száma: 8",
                "4. feladat: A női versenyzők aránya: 25%",
                "6. feladat: A bajnok női versenyző",
                "\tNév: Toth Anna",
                "\tEgyesület: n.a.",
                "\tÖsszpont: 50",
                "8. feladat: Egyesület statisztika",
                "\tA SE - 3 fő",
            }, kimenet.ToString().TrimEnd().Split(Environment.NewLine));
            // Only the three Felnott ferfi entries appear, in input order.
            Assert.Equal(new[] { "Kiss Bela;26", "Szabo Jani;38", "Fekete Ot;44" },
                File.ReadAllLines(Path.Combine(mappa, "osszpontFF.txt")));
            Directory.Delete(mappa, true);
        }
    }
}
