/*
 * Calls the MainWs web-service proxy against the server that Station starts. It checks that each
 * field of the company list and of the first queued document comes back as Station.Data holds it.
 */
using System.Linq;
using FenteDor.PrintServerWS;
using Xunit;

namespace FenteDor.Tests
{
    public class ProxyTests
    {
        [Fact]
        public void MainWsReadsTheServedCompaniesAndDocumentFieldByField()
        {
            using (new Station("Office"))
            {
                MainWs ws = new MainWs();

                Company[] companies = ws.GetCompanyList(new SnifStoreRequestParam { Lk = 1, Company = 1, Odbc = "DEMO", SwSQL = 1 });
                Response doc = ws.GetDocToPrint(new RequestParam { Lk = 1, Company = 1, Snif = 1, Store = 1, Odbc = "DEMO", SwSQL = 1, MacC = 7 });

                // The list starts with an entry of code 0 and an empty name, ahead of the two
                // companies in the data.
                Assert.Equal(new[] { 0, 1, 2 }, companies.Select(c => c.C));
                Assert.Equal(new[] { "", "חברה א", "חברה ב" }, companies.Select(c => c.FullNm));
                Assert.Equal("101", doc.Counter);
                Assert.Equal("5", doc.MishtachCounter);
                Assert.Equal(5001L, doc.Doc);
                Assert.Equal("docs/5001", doc.DocURL);
                Assert.Equal("שלום\n<B>Total", doc.StrPrint);
                // These fields are compared as one array, in the order they are listed.
                Assert.Equal(new[] { 3, 1, 0, 4, 2, 1, 1, 1, 11 },
                    new[] { doc.WorkStationC, doc.Copies, doc.PrintType, doc.Area, doc.Box, doc.Company, doc.Snif, doc.Store, doc.Worker });
            }
        }
    }
}
