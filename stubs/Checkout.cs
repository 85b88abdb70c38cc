// Stand-in for the checkout client library: confirm answers here for the remote payments
// service, over no network, with no key checks or cryptography.
namespace Com.Alacriti.Checkout.Api
{
	public class InvocationContext
	{
		public InvocationContext (string appKey, string privateKey, string publicKey, string header) { }
	}

	public class Payment
	{
		string customerAccountReference, amount, token, digiSign;

		public Payment (string customerAccountReference, string amount)
		{
			this.customerAccountReference = customerAccountReference;
			this.amount = amount;
		}

		public Payment withToken (string token, string digiSign)
		{
			this.token = token;
			this.digiSign = digiSign;
			return this;
		}

		public Payment forClient (string merchantId, string terminalId)
		{
			return this;
		}

		public Model.Payment confirm (InvocationContext ic, string env)
		{
			string empty = string.IsNullOrEmpty (token) ? "token" : string.IsNullOrEmpty (digiSign) ? "digiSign"
				: string.IsNullOrEmpty (customerAccountReference) ? "customerAccountReference" : null;
			if (empty != null)
				return new Model.Payment { Error = new Model.Error (empty + " is empty") };
			return new Model.Payment { Id = System.Guid.NewGuid ().ToString ("N"), Amount = amount, CustomerAccountReference = customerAccountReference };
		}
	}
}

namespace Com.Alacriti.Checkout.Model
{
	public class Payment
	{
		public string Id, Amount, CustomerAccountReference;
		public Error Error;

		public override string ToString ()
		{
			return "Payment " + Id + ": " + Amount + " for " + CustomerAccountReference;
		}
	}

	public class Error
	{
		string message;

		public Error (string message)
		{
			this.message = message;
		}

		public override string ToString ()
		{
			return message;
		}
	}
}
