/*
 * Comparison modes over a set of values, per their labels: any value must differ, any value must
 * be equal, all values must differ, or all must be equal, valued 1 to 4.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums.AkcjeKoszyka
{
	public enum ComparationEnum
    {
        [FriendlyName("Dowolna wartość ma być różna")]
        AnyValueIsNotEqual = 1,
        [FriendlyName("Dowolna wartość ma być równa")]
        AnyValueIsEqual = 2,
        [FriendlyName("Wszystkie wartości mają być różne")]
        AllValuesAreNotEqual = 3,
        [FriendlyName("Wszystkie wartości mają być równe")]
        AllValuesAreEqual = 4
    }
}
