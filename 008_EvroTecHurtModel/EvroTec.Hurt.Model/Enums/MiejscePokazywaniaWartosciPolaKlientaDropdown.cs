/*
 * Where a client field's value appears: in the element that opens the dropdown (0) or as the
 * dropdown's first item (1).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum MiejscePokazywaniaWartosciPolaKlientaDropdown
    {
        [FriendlyName("W elemencie otwierającym dropdown")]
        ElementOtwierajacyDropdown = 0,
        [FriendlyName("Jako pierwszy element dropdowna")]
        Dropdown = 1,
    }
}
