using System;

namespace prirofen
{
    static class SanityCheck
    {
        /// <summary>
        /// Called where the code has reached a state it should never be in.
        /// </summary>
        public static void AssertFailed()
        {
            throw new Exception("Sanity check failed.");
        }
    }
}
