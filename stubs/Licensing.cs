// Stand-in for the maker's licence server, which can't be reached from here: it refuses every key.
using System;

namespace Licensing
{
    public static class LicenceServer
    {
        public static bool Register(String key)
        {
            return false;
        }
    }
}
