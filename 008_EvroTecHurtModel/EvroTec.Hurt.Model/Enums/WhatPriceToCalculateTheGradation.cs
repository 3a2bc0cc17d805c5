/*
 * Price basis for the gradation: before discount (1), after discount (10) or after promotion (20).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum WhatPriceToCalculateTheGradation
	{
		PriceBeforeDiscount=1,
		PriceAfterDiscount=10,
		PriceAfterPromotion=20
	}
}
