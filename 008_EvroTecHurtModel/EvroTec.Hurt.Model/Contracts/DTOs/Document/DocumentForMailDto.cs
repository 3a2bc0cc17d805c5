/*
 * Pairs a document with an order address for building an email about it.
 */
using EvroTec.Hurt.Api.SdkModel.Address;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Document
{
    public class DocumentForMailDto
    {
        public DocumentDto Document { get; set; }
        public AddressInOrder Address { get; set; }
    }
}
