/*
 * Stores a competitor's name, category, club and scores, and computes the total when the object is
 * built. With no zero score, the two lowest scores are dropped and 20 is added. With exactly one
 * zero, the next lowest score after it is dropped and 10 is added. Otherwise the plain sum stands.
 */
using System;
using System.Linq;

namespace ConsoleApp1
{
    public class Jatekos
    {
        public string nev;
        public string kategoria;
        public string egyesulet;
        public int[] pontok = new int[0];
        public int osszpont;

        public Jatekos(string Nev, string Kategoria, string Egyesulet, int[] Pontok) 
        {
            nev = Nev;
            kategoria = Kategoria;
            egyesulet = Egyesulet;
            pontok = Pontok;
            osszpont = Osszpontszam(Pontok);
        }
        public static int Osszpontszam(int[] p) 
        {
            int nullakSzama = 0;
            foreach (int pont in p)
            {
                if (pont == 0)
                {
                    nullakSzama++;
                }
            }
            // Sorts in place, so the pontok field also ends up in ascending order. p[1] needs at
            // least two scores.
            Array.Sort(p);
            int osszpontszam = p.Sum();
            int min = p.Min();
            int masodikLegkisebbPont = p[1];

            if (nullakSzama == 0)
            {
                osszpontszam -= min;
                osszpontszam -= masodikLegkisebbPont;
                osszpontszam += 20;
                return osszpontszam;
            }
            else if (nullakSzama == 1)
            {
                // Example: {5,3,8,0} sorts to {0,3,5,8}, with sum 16; minus 3 plus 10 gives 23.
                osszpontszam -= masodikLegkisebbPont;
                osszpontszam += 10;
                return osszpontszam;
            }
            else
            {
                return osszpontszam;
            }
        }
    }
}
