/*
 * Platform abstraction that starts a phone call to the given number.
 */
namespace Driven.Platform {
    public interface IMakeCall
	{
        void MakePhoneCall(string phoneNumber);
    }
}
