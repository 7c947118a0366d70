/*
 * Payment option codes with gaps between them, and unassigned members count on from the one
 * before: PersonalCard is 1501, PaxPersonalCard 1503, and PaxAccount 1509.
 */
namespace Driven.Models
{
    public enum PaymentOptionSelection
	{
		None = 0,

		BusinessCard = 1500,
		PersonalCard,
		PaxBusinessCard,
		PaxPersonalCard,
		Account = 1508,
		PaxAccount,

		ConsolidatedBill = 1511
	}
}
