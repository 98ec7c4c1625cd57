/*
 * Books a policy and then asks for the agency's sales report over the current calendar month. It
 * expects the downloaded file to carry that policy's line and the agency's code to be the only
 * agent code listed.
 */
using System;
using System.Net;
using Dorvarex.Entity;
using Dorvarex.webServiceManager;
using Xunit;

namespace Dorvarex.Tests
{
    [Collection("engine")]
    public class ReportTests
    {
        [Fact]
        public void MonthlySalesReportListsThePolicySoldThisMonth()
        {
            Engine.SignIn(out var profile, out var authentication);
            var voucher = Quotes.BookedPolicy(profile, authentication, "AAA", "FR", "MULTI");
            // This is the first day of the current month. The end date adds a month and steps back
            // one day, so for a 30-day month the range runs from day 1 to day 30.
            var month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            var report = new SalesReport
            {
                idAgency = profile.agencyCode,
                reportType = "I-MONTHLY.txt",
                language = profile.LanguageCodeUsed,
                GDSOrigin = profile.codeGds,
                mode = profile.Mode,
                travelAgentCode = profile.SignIN,
                selectedAgentCode = "*",
                selectedCompany = "AAAFR,BBBIT",
                startDateStat = month.ToString("yyyyMMdd"),
                endDateStat = month.AddMonths(1).AddDays(-1).ToString("yyyyMMdd"),
            };

            Assert.True(ServiceManager.getSalesReport(authentication, ref report));

            Assert.Equal("OK", report.outputStatus);
            // The file name is expected to be the agency code followed by the two yyyyMMdd dates.
            Assert.Equal("PAR1G7XK4_" + report.startDateStat + "_" + report.endDateStat + ".txt", report.outputFileName);
            // Fetches the report over HTTP from the returned URL and expects a semicolon-separated
            // line led by the booked voucher's policy number.
            Assert.Contains(voucher.ID + ";AAAFR;MULTI;SMITH JOHN;ZZ1234;C;67.36", new WebClient().DownloadString(report.urlDocument));
        }

        [Fact]
        public void AgentCodesOfTheAgencyAreListed()
        {
            Engine.SignIn(out var profile, out var authentication);
            string agentCodes = "";

            Assert.True(ServiceManager.getListCodeAgent(profile, authentication, ref agentCodes));

            Assert.Equal("ZZ1234", agentCodes);
        }
    }
}
