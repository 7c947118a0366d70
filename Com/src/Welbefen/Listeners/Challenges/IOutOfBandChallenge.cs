/*
 * Exposes a Java challenge interface to .NET, adding no members beyond IBaseSdkChallenge.
 */
using System;
using Android.Runtime;

namespace Com.Welbefen.Listeners.Challenges {

	/// <summary>
	/// Register maps this interface to its Java type and names the invoker class that wraps
	/// Java-side instances.
	/// </summary>
	[global::Android.Runtime.Register ("com/welbefen/listeners/challenges/OutOfBandChallenge", "", "Com.Welbefen.Listeners.Challenges.IOutOfBandChallengeInvoker")]
	public interface IOutOfBandChallenge : global::Com.Welbefen.Listeners.IBaseSdkChallenge {
	}
}
