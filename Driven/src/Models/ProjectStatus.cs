/*
 * Project states in implicit order: NoStatus is 0, Green 1, Amber 2 and Red 3.
 */
namespace Driven.Models
{
	public enum ProjectStatus
	{
		NoStatus = 0,
		Green,
		Amber,
		Red
	}
}
