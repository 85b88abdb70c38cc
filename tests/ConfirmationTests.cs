/*
 * Starts the whole app in memory and calls the confirmation endpoint twice, first with a token and
 * then with an empty one, checking each response's text.
 */
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

public class ConfirmationTests
{
	[Fact]
	public async Task ConfirmsPaymentOrAnswersItsError ()
	{
		var client = new WebApplicationFactory<Program> ().CreateClient ();
		// The query ends with an empty token, so the first call appends "t" to it.
		string url = "/api/payments/confirmation?digiSign=s&customerAccountReference=c1&token=";
		string paid = await client.GetStringAsync (url + "t");
		Assert.Contains ("99.99 for c1", paid);
		// The stub checks the token before digiSign and the account reference, so an empty token
		// alone yields "token is empty".
		Assert.Equal ("token is empty", await client.GetStringAsync (url));
	}
}
