/*
 * Loads semicolon-separated competitor lines from fob2016.txt into Jatekos objects. It then prints
 * the competitor count, the share of female competitors and the top-scoring female competitor. It
 * writes name;total lines for adult men to osszpontFF.txt and lists clubs with at least three
 * members. Each task is a separate pass over the same in-memory list, so all input is read before
 * any output is produced.
 */
using ConsoleApp1;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ConsoleApp1
{
    class Program
    {
        static void Main(string[] args)
        {
            FileStream forrasfile = new FileStream("fob2016.txt", FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(forrasfile);
            List<Jatekos> jatekosok = new List<Jatekos>();
            string s = sr.ReadLine();
            while (s != null)
            {
                string[] Splittedsor = s.Split(';');
                int[] Pontok = new int[0];
                // Fields 0 to 2 are name, category and club; every later field is a score, and
                // int.Parse throws on a non-numeric one.
                for (int i = 3; i < Splittedsor.Length; i++)
                {
                    int pont = int.Parse(Splittedsor[i]);
                    Pontok = Pontok.Append(pont).ToArray();
                }
                Jatekos jatekos = new Jatekos(Splittedsor[0], Splittedsor[1], Splittedsor[2], Pontok);
                jatekosok.Add(jatekos);
                s = sr.ReadLine();
            }
            //3.feladat
            double versenyzo = 0;
            //4.feladat
            double noiVersenyzo = 0;
            foreach (Jatekos jatekos in jatekosok)
            {
                versenyzo++;
                if (jatekos.kategoria == "Noi")
                {
                    noiVersenyzo++;
                }
            }
            Console.WriteLine(string.Format("3. feladat: Versenyzők száma: {0}",versenyzo));
            //4.feladat végeredménye:
            Console.WriteLine(string.Format("4. feladat: A női versenyzők aránya: {0}%", Math.Round(noiVersenyzo / versenyzo * 100, 2)));
            //5-6.feladat:
            //index keresés
            int max_i = 0;
            for (int i = 0; i < jatekosok.Count; i++)
            {
                // max_i starts at 0 even if that competitor is not female, so the first female
                // competitor replaces it. Later ones replace it only with a strictly higher total,
                // so the earliest wins a tie. With no female competitor, the first competitor is
                // printed.
                if(jatekosok[i].kategoria == "Noi" && (jatekosok[max_i].kategoria != "Noi" || jatekosok[i].osszpont > jatekosok[max_i].osszpont))
                {
                    max_i = i;
                }
            }
            //outputok
            Console.WriteLine("6. feladat: A bajnok női versenyző");
            Console.WriteLine("\tNév: " + jatekosok[max_i].nev);
            Console.WriteLine("\tEgyesület: " + jatekosok[max_i].egyesulet);
            Console.WriteLine(string.Format("\tÖsszpont: {0}", jatekosok[max_i].osszpont));
            //7.feladat csv file létrehozása
            FileStream osszpontok = new FileStream("osszpontFF.txt", FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(osszpontok);
            foreach (Jatekos jatekos in jatekosok)
            {
                if (jatekos.kategoria == "Felnott ferfi")
                {
                    sw.WriteLine(string.Format("{0};{1}", jatekos.nev, jatekos.osszpont));
                }
            }
            // Closing the writer flushes its buffered lines before the underlying stream is
            // closed.
            sw.Close();
            osszpontok.Close();
            //8.feladat
            List<string> egyesuletNev_List = new List<string>();
            List<int> ossz_egyesulet_Fo = new List<int>();
            foreach (Jatekos jatekos in jatekosok)
            {
                if (egyesuletNev_List.Contains(jatekos.egyesulet))
                {
                    continue;
                }
                else if (jatekos.egyesulet != "n.a.")
                {
                    // Clubs given as n.a. are left out, and each name is kept once, in first-seen
                    // order.
                    egyesuletNev_List.Add(jatekos.egyesulet);
                }
            }
            foreach (string egyesuletnev in egyesuletNev_List)
            {
                int fo = 0;
                foreach (Jatekos jatekos in jatekosok)
                {
                    if (egyesuletnev == jatekos.egyesulet)
                    {
                        fo++;
                    }
                }
                // Counts stay aligned with egyesuletNev_List by index.
                ossz_egyesulet_Fo.Add(fo);
            }
            List<int> indexesToRemove = new List<int>();
            for (int i = 0; i < egyesuletNev_List.Count; i++)
            {
                // Clubs with two or fewer members are marked for removal, leaving those with three
                // or more.
                if (ossz_egyesulet_Fo[i] <= 2)
                {
                    indexesToRemove.Add(i);
                }
            }
            Console.WriteLine("8. feladat: Egyesület statisztika");
            // Removing from the highest index first keeps the remaining indices valid: [1,3]
            // becomes [3,1], so removing index 3 does not shift index 1.
            indexesToRemove.Reverse();
            for(int i = 0; i < indexesToRemove.Count; i++)
            {
                egyesuletNev_List.RemoveAt(indexesToRemove[i]);
                ossz_egyesulet_Fo.RemoveAt(indexesToRemove[i]);
            }
            for (int i = 0; i < egyesuletNev_List.Count; i++)
            {
                Console.WriteLine(string.Format("\t{0} - {1} fő", egyesuletNev_List[i], ossz_egyesulet_Fo[i]));
            }




            sr.Close();
            forrasfile.Close();
        }
    }
}
