// Stand-in for the maker's licence check (QUATEVIA.API.JOUFLU.COMMUN.Licence), which can't be had:
// like a licence server that can't be reached, it always refuses.
using System;

namespace QUATEVIA.API.JOUFLU.COMMUN
{
    public static class Licence
    {
        public static class Check
        {
            public static void Ctrl()
            {
                throw new UnauthorizedAccessException("Licence refusée : aucune licence valide n'a été trouvée.");
            }
        }
    }
}
