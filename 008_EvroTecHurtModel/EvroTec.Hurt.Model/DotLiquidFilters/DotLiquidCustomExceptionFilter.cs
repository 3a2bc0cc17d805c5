/*
 * Lets a DotLiquid template raise an exception whose message is the filter input.
 */
using System;

namespace EvroTec.Hurt.Model.DotLiquidFilters
{
    public static class DotLiquidCustomExceptionFilter
    {
        public static string Throw(string input)
        {
            throw new Exception(input);
        }
    }
}
