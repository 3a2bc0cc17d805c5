/*
 * Members are numbered implicitly from zero, with TextField first. Inserting or reordering a
 * member shifts every later numeric value.
 */
namespace EvroTec.Hurt.Model.Api
{
    public enum ApiFormFieldType
    {
        TextField,
        TextFieldMultiline,
        Checkboxes,
        Files,
        Number,
        SelectionList,
        Date,
        AllProductsMultichoice,
        InvoiceProducts,
        Description,
        DocumentSelection,
        ProductSelection,
        Email,
        PhoneNumber,
        AddressSelection,
    }
}
