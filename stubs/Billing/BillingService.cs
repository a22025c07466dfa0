// Stand-in for the phone's billing service (not a real store; nothing is charged or paid). It takes
// the game's purchase requests and answers that the purchase was not paid. No command, setting or
// start makes it answer otherwise: only a test's own call to AnswerNext, which is visible to the
// tests alone, sets the answer for the one request that follows.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]

namespace Billing
{
	public enum PurchaseAnswer { Paid, NotPaid, NotReachable }

	public static class BillingService
	{
		static PurchaseAnswer next = PurchaseAnswer.NotPaid;

		public static PurchaseAnswer Purchase(string productId)
		{
			PurchaseAnswer answer = next;
			next = PurchaseAnswer.NotPaid;
			UnityEngine.Debug.Output.WriteLine("Billing: " + productId + " " + answer);
			return answer;
		}

		internal static void AnswerNext(PurchaseAnswer answer) { next = answer; }
	}
}
