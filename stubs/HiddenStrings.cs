// Stand-in for the hidden-strings resource that WebClass reads its SQL and texts from. Its contents
// are not part of this project and nothing here decodes them: every call fails loudly, naming the id.
using System;

namespace pLUQt2sXq9QjOdNoWO
{
    public static class T9odyqkJTabHacJJ6D
    {
        public static string rhAKPiOA5(int id)
        {
            throw new NotSupportedException("hidden string " + id + " is not available in this build");
        }
    }
}
