/*
 * Holds the outcome of a platform module run: a success flag and a list of Komunikat messages.
 */
using EvroTec.Hurt.Model.Web;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.AdminBeta.PlatformModule
{
    public class AdminBetaPlatformModuleRunResult
    {
        public bool Success { get; set; }

        public List<Komunikat> Messages { get; set; }
    }
}
