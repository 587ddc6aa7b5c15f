/*
 * Checks the Checkable context, both through SampleClient.exe's printed output and by using a
 * Customer directly in the test.
 */
using ContextExtensions;
using SampleClient;
using Xunit;

namespace Tests
{
	public class SampleClientTests
	{
		[Fact]
		public void SampleClientReportsTheFailedCheck()
		{
			using (RunningProgram client = RunningProgram.Mono("SampleClient.exe"))
			{
				client.WaitForExit();
				// Removing carriage returns makes the check about order independent of line
				// endings: the failure line must come directly before the closing prompt.
				Assert.Contains("Check failed: Address may hold at most 10 characters\nFinished, press <return> to quit.",
					client.Output.Replace("\r", ""));
			}
		}

		[Fact]
		public void CustomerKeepsShortValuesAndRefusesALongAddress()
		{
			// "Main St 1" has 9 characters, within the limit of 10.
			Customer customer = new Customer();
			customer.Name = "Mustermann";
			customer.Firstname = "Max";
			customer.Address = "Main St 1";
			Assert.Equal("Mustermann", customer.Name);
			Assert.Equal("Max", customer.Firstname);
			Assert.Equal("Main St 1", customer.Address);
			// "Main Street 1" has 13 characters, more than 10, so the sink answers with a
			// CheckException.
			CheckException e = Assert.Throws<CheckException>(() => customer.Address = "Main Street 1");
			Assert.Contains("Address", e.Message);
			// The refused assignment never reaches the object, so the old value remains.
			Assert.Equal("Main St 1", customer.Address);
		}
	}
}
