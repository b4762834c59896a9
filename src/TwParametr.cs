/*
 * Holds user-set labels for up to ten price levels and eight extra fields, and returns them as
 * lists or looks them up by a 1-based index. Price names are optional, so empty ones are dropped
 * from the list while a single lookup returns the stored value as it is. Field names fall back to
 * a default label such as Pole3 when empty, so their list always has eight entries in order.
 */
using System.Collections.Generic;

namespace zensatia
{
    public class TwParametr
    {
        /// <summary>
        /// Names for extra fields one to eight; a null or whitespace value is replaced by the
        /// matching PoleN label wherever it is read.
        /// </summary>
        public string NazwaPW1 { get; set; }
        public string NazwaPW2 { get; set; }
        public string NazwaPW3 { get; set; }
        public string NazwaPW4 { get; set; }
        public string NazwaPW5 { get; set; }
        public string NazwaPW6 { get; set; }
        public string NazwaPW7 { get; set; }
        public string NazwaPW8 { get; set; }
        /// <summary>
        /// Names for price levels one to ten; a null or whitespace value leaves that level out of
        /// PobierzNazwyCen.
        /// </summary>
        public string Cena1 { get; set; }
        public string Cena2 { get; set; }
        public string Cena3 { get; set; }
        public string Cena4 { get; set; }
        public string Cena5 { get; set; }
        public string Cena6 { get; set; }
        public string Cena7 { get; set; }
        public string Cena8 { get; set; }
        public string Cena9 { get; set; }
        public string Cena10 { get; set; }

        /// <summary>
        /// Pairs each set price name with its own 1-based number, so numbering keeps its gaps. For
        /// example, with only Cena2 and Cena5 set, the result is (2, Cena2) then (5, Cena5). The
        /// list is empty when no name is set.
        /// </summary>
        public List<TwCena> PobierzNazwyCen()
        {
            List<TwCena> ceny = new List<TwCena>();

            if (!string.IsNullOrWhiteSpace(Cena1))
            {
                ceny.Add(new TwCena(1, Cena1));
            }
            if (!string.IsNullOrWhiteSpace(Cena2))
            {
                ceny.Add(new TwCena(2, Cena2));
            }
            if (!string.IsNullOrWhiteSpace(Cena3))
            {
                ceny.Add(new TwCena(3, Cena3));
            }
            if (!string.IsNullOrWhiteSpace(Cena4))
            {
                ceny.Add(new TwCena(4, Cena4));
            }
            if (!string.IsNullOrWhiteSpace(Cena5))
            {
                ceny.Add(new TwCena(5, Cena5));
            }
            if (!string.IsNullOrWhiteSpace(Cena6))
            {
                ceny.Add(new TwCena(6, Cena6));
            }
            if (!string.IsNullOrWhiteSpace(Cena7))
            {
                ceny.Add(new TwCena(7, Cena7));
            }
            if (!string.IsNullOrWhiteSpace(Cena8))
            {
                ceny.Add(new TwCena(8, Cena8));
            }
            if (!string.IsNullOrWhiteSpace(Cena9))
            {
                ceny.Add(new TwCena(9, Cena9));
            }
            if (!string.IsNullOrWhiteSpace(Cena10))
            {
                ceny.Add(new TwCena(10, Cena10));
            }

            return ceny;
        }

        /// <summary>
        /// Index i-1 of the result holds field i, so callers can index it directly. For example, if
        /// only NazwaPW2 is set, the list starts Pole1, then that name, then Pole3.
        /// </summary>
        public List<string> PobierzNazwyPW()
        {

            List<string> PW = new List<string>();

            PW.Add(string.IsNullOrWhiteSpace(NazwaPW1) ? "Pole1" : NazwaPW1);
            PW.Add(string.IsNullOrWhiteSpace(NazwaPW2) ? "Pole2" : NazwaPW2);
            PW.Add(string.IsNullOrWhiteSpace(NazwaPW3) ? "Pole3" : NazwaPW3);
            PW.Add(string.IsNullOrWhiteSpace(NazwaPW4) ? "Pole4" : NazwaPW4);
            PW.Add(string.IsNullOrWhiteSpace(NazwaPW5) ? "Pole5" : NazwaPW5);
            PW.Add(string.IsNullOrWhiteSpace(NazwaPW6) ? "Pole6" : NazwaPW6);
            PW.Add(string.IsNullOrWhiteSpace(NazwaPW7) ? "Pole7" : NazwaPW7);
            PW.Add(string.IsNullOrWhiteSpace(NazwaPW8) ? "Pole8" : NazwaPW8);

            return PW;

        }

        /// <summary>
        /// Unlike PobierzNazwyCen, this returns the stored name unchanged, even when it is null or
        /// blank. Any index outside 1 to 10 yields "---".
        /// </summary>
        public string NazwaCenyWgIdx(int idx)
        {
            if (idx == 1) return Cena1;
            else if (idx == 2) return Cena2;
            else if (idx == 3) return Cena3;
            else if (idx == 4) return Cena4;
            else if (idx == 5) return Cena5;
            else if (idx == 6) return Cena6;
            else if (idx == 7) return Cena7;
            else if (idx == 8) return Cena8;
            else if (idx == 9) return Cena9;
            else if (idx == 10) return Cena10;

            return "---";
        }


        /// <summary>
        /// Uses the same defaulting as PobierzNazwyPW, so for k from 1 to 8 the result equals
        /// element k-1 of that list. Other indexes give "---".
        /// </summary>
        public string NazwaPwWgIdx(int idx)
        {
            if (idx == 1) return string.IsNullOrWhiteSpace(NazwaPW1) ? "Pole1" : NazwaPW1;
            else if (idx == 2) return string.IsNullOrWhiteSpace(NazwaPW2) ? "Pole2" : NazwaPW2;
            else if (idx == 3) return string.IsNullOrWhiteSpace(NazwaPW3) ? "Pole3" : NazwaPW3;
            else if (idx == 4) return string.IsNullOrWhiteSpace(NazwaPW4) ? "Pole4" : NazwaPW4;
            else if (idx == 5) return string.IsNullOrWhiteSpace(NazwaPW5) ? "Pole5" : NazwaPW5;
            else if (idx == 6) return string.IsNullOrWhiteSpace(NazwaPW6) ? "Pole6" : NazwaPW6;
            else if (idx == 7) return string.IsNullOrWhiteSpace(NazwaPW7) ? "Pole7" : NazwaPW7;
            else if (idx == 8) return string.IsNullOrWhiteSpace(NazwaPW8) ? "Pole8" : NazwaPW8;

            return "---";
        }

    }
}
