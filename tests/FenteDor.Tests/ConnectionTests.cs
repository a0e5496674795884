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

            Assert.Equal(available, GenericFunctions.IsConnectedToInternet());
        }
    }
}
