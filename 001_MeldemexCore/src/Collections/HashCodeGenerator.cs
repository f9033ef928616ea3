/*
 * Offers four string hashes and one integer-combining hash, each folding inputs one at a time into
 * an int seeded with an offset constant. All arithmetic wraps on overflow: multiplications and
 * additions sit in unchecked blocks, and shifts never check.
 */
namespace Meldemex.Core.Collections
{
    public static class HashCodeGenerator
    {
        public static int JswHash(params int[] hashCodes)
        {
            int hash = JswOffset;
            for (var i = 0; i < hashCodes.Length; i++)
            {
                // Shifts the running hash left by JswShift, ORs in the hash shifted right by the
                // remaining 32 - JswShift bits, then XORs the next code; with no inputs the result
                // is JswOffset.
                hash = ((hash << JswShift) | (hash >> (32 - JswShift))) ^ hashCodes[i];
            }
            return hash;
        }

        private const int JswOffset = 16777551;
        private const int JswShift = 1;

        public static int JswHash(string str)
        {
            int hash = JswOffset;
            for (var i = 0; i < str.Length; i++)
            {
                hash = ((hash << JswShift) | (hash >> (32 - JswShift))) ^ str[i];
            }
            return hash;
        }

        private const int OaatOffset = 0;

        public static int OneAtATimeHash(string str)
        {
            int hash = OaatOffset;

            foreach (var t in str)
            {
                hash = unchecked(hash + t);
                hash = unchecked(hash + (hash << 10));
                hash = unchecked(hash ^ (hash >> 6));
            }

            hash = unchecked(hash + (hash << 3));
            hash = unchecked(hash ^ (hash >> 11));
            hash = unchecked(hash + (hash << 15));

            return hash;
        }

        private const int FnvMagicPrime = 16777619;
        private const int FnvOffset = 16777551;

        public static int FnvHash(string str)
        {
            int hash = FnvOffset;

            foreach (var t in str)
            {
                hash = unchecked(hash * FnvMagicPrime) ^ t;
            }

            return hash;
        }

        private const int MbOffset = 0;
        private const int MbMulti = 33;

        public static int ModifiedBernsteinHash(string str)
        {
            int hash = MbOffset;

            for (var i = 0; i < str.Length; i++)
            {
                // For "ab": 0 * 33 ^ 97 = 97, then 97 * 33 = 3201, and 3201 ^ 98 = 3299; an empty
                // string returns MbOffset, 0.
                hash = unchecked(MbMulti * hash) ^ str[i];
            }

            return hash;
        }
    }
}
