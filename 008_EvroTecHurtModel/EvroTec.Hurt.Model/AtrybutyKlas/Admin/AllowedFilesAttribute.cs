/*
 * Marker attribute with no members; only its presence means anything.
 */
using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas.Admin
{
    public class AllowedFilesAttribute : Attribute
    {
    }
}
