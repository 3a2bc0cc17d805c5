/*
 * Records one basket status for a client together with the DateTime it applies to.
 */
using EvroTec.Hurt.Model.Enums;
using System;

namespace EvroTec.Hurt.Model
{
    public class StatusKoszykaHistoria
    {
        public long KlientId { get; set; }
        public StatusKoszyka Staus { get; set; }
        public DateTime Data { get; set; }

        public StatusKoszykaHistoria()
        {
        }
    }
}
