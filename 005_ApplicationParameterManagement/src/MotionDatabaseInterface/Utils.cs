/*
 * Makes random file names by picking each character on its own from uppercase letters and digits,
 * using one Random instance that all calls share.
 */
using System;
using System.Linq;

namespace MotionDatabaseInterface
{
    class Utils
    {
        public Utils()
        {
        }

        private static Random random = new Random();
        public static string GenereateRandomFileName(int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            return new string(Enumerable.Repeat(chars, length)
              .Select(s => s[random.Next(s.Length)]).ToArray());
        }

    }
}
