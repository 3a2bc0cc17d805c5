/*
 * Carries a value sent for one document, with an optional status. Both constructors set
 * DataWyslania to the local time at creation, because the three-argument one chains through
 * this().
 */
using System;

namespace EvroTec.Hurt.Api.SdkModel.Document
{
    public  class DocumentParameterApi
    {
        public DocumentParameterApi()
        {
            DataWyslania = DateTime.Now;
        }
        public DocumentParameterApi(long dokumentId, string wartosc, long? statusId) : this()
        {
            DokumentId = dokumentId;
            Wartosc = wartosc;
            StatusId = statusId;
        }
        public int Id { get; set; }
        public long DokumentId { get; set; }
        public string Wartosc { get; set; }
        public DateTime DataWyslania { get; set; }
        public long? StatusId { get; set; }
    }
}
