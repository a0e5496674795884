/*
 * Checks two PrintServerLib network helpers. IsConnectedToInternet must give the same answer as a
 * direct test of this PC's network interfaces. SendDataToPage.GetPage must post to the server's
 * LoginMac_N.asp page, inside a Station scope, and get an OK row back every time.
 */
using System.Linq;
using System.Net.NetworkInformation;
using PrintServerLib;
using Xunit;

namespace FenteDor.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void TheConnectionCheckAnswersAsThisPcsNetworkInterfaces()
        {
            // The rule of NetworkInterface.GetIsNetworkAvailable, which Mono answers with true always.
            bool available = NetworkInterface.GetAllNetworkInterfaces()
                .Any(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.OperationalStatus == OperationalStatus.Up);

            // The expected value comes straight from the interfaces. On a PC whose only interface
            // that is up is loopback, both sides must be false.
            Assert.Equal(available, GenericFunctions.IsConnectedToInternet());
        }

        [Fact]
        public void EveryPostToAPageGetsItsReply()
        {
            using (new Station())
            {
                // Three posts in a row check that each post gets its own reply, not only the first
                // one.
                for (int i = 0; i < 3; i++)
                {
                    string reply;
                    Assert.True(SendDataToPage.GetPage(PrintServerLib.GlobalVars.ConnURL + "LoginMac_N.asp", "Mac=" + Station.Mac + "&LoginLk=1742", out reply), "post " + i);
                    Assert.Contains("msg=\"OK\"", reply);
                }
            }
        }
    }
}
