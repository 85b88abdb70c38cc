using Com.Alacriti.Checkout.Api;
using Com.Alacriti.Checkout.Model;

using Microsoft.AspNetCore.Mvc;

namespace PaymentsWeb.Controllers;

[ApiController]
[Route("api/[controller]")]

public class PaymentsController : ControllerBase
{
    [HttpGet("confirmation")]
	public string Confirmation(string token, string digiSign, string customerAccountReference)
	{
		// Put the merchantId and terminalId values here.
		// Please obtain actual values for integration test
		string merchantId = "YOUR_MERCHANT_ID";
		string terminalId = "YOUR_TERMINAL_ID";
		// Put your public and private key values for RSA key size of 2048. 
		// Please also ensure these are base64 encoded before assigning them from here.
		string pubKey = "YOUR_BASE64_PUBLIC_KEY";
		string privateKey = "YOUR_BASE64_PRIVATE_KEY";
		
		// Now assign appKey. This value is unique to each MID
 		string appKey = "YOUR_APP_KEY";

		string env = "qa"; // This value configures target url to payments api

		Random rnd = new System.Random();
		// Random.Next excludes its upper bound, so Next(9,11) returns 9 or 10.
		int randomNum = rnd.Next(9,11);
		String mutableHeader = "irq"+randomNum;
		// The context takes the app key, private key, public key and header in that order;
		// swapping the two keys still compiles, since all are strings.
		InvocationContext ic = new InvocationContext (appKey,  privateKey,  pubKey, mutableHeader);
				// We have to prepare payment with confirm (and not intialize), because we need fraud check result for 
				// token id before we can do final payment confirmation
				Com.Alacriti.Checkout.Model.Payment p = new Com.Alacriti.Checkout.Api.Payment (customerAccountReference, "99.99")
				                                .withToken (token, digiSign)
				                                .forClient (merchantId, terminalId)
				                                .confirm (ic, env);
		// A null Error means the service accepted the payment. Both branches return plain text
		// with the same success status, so callers must inspect the body.
		if (p.Error == null) {
			return p.ToString ();
		} else {
			return p.Error.ToString ();
		}
	}
}
