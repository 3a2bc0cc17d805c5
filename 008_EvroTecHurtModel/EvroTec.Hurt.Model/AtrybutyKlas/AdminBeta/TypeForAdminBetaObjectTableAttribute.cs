using System;

namespace EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta
{
    /// <summary>
    /// Model wiersza i filtr tabeli obiektów AdminBeta danego rodzaju
    /// </summary>
    public class TypeForAdminBetaObjectTableAttribute : Attribute
    {
        public Type TableModelType { get; set; }

        public Type TableFilterType { get; set; }

        public TypeForAdminBetaObjectTableAttribute(Type tableModelType, Type tableFilterType)
        {
            TableModelType = tableModelType;
            TableFilterType = tableFilterType;
        }
    }
}
