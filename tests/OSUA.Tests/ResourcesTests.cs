/*
 * Checks that the Resources class loads two strings with their exact text, one holding a line
 * break, and three images 16 pixels wide.
 */
using Xunit;

namespace OSUA.Tests
{
	public class ResourcesTests {
		[Fact]
		public void StringsAndImagesLoad() {
			Assert.Equal("Signatures from Melmeto Cloud", Resources.Resources.EventLog_Header);
			Assert.Equal("Unable to connect to Office 365\nPlease enter username and password", Resources.Resources.CustomApplicationContext__updateController_ConnectionFailed_Unable_to_connect_to_Office_365__Please_enter_username_and_password);
			Assert.Equal(16, Resources.Resources.Melmeto.Width);
			Assert.Equal(16, Resources.Resources.Warn.Width);
			Assert.Equal(16, Resources.Resources.SignatureManagerOffice365Banner.Width);
		}
	}
}
