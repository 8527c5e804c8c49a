// Stand-in for the app store's billing service. It answers unpaid; only a test's own call may make it
// answer paid.
namespace Billing
{
    public static class AppStoreBilling
    {
        static bool answersPaid;

        public static void answerPaidForTest(bool paid) { answersPaid = paid; }

        public static bool purchase(string productId) { return answersPaid; }
    }
}
