/*
 * These end-to-end tests run start.sh from the repository root as a child process on port 18080.
 * They wait until the prediction page answers, then drive pages through WebPage. IClassFixture
 * shares one server across all these tests, so settings and uploaded files carry over between
 * them. Training tests upload a generated workbook, tick data sets, and check the errors, charts
 * and predictions read as text from the returned HTML.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading;
using OfficeOpenXml;
using Xunit;

namespace WineFermentationPrediction.Tests
{
    /// <summary>Serves the site with the start command on a loopback port while the tests run.</summary>
    public sealed class SiteFixture : IDisposable
    {
        /// <summary>
        /// The port must match the PORT value passed to start.sh below.
        /// </summary>
        public const string BaseUrl = "http://127.0.0.1:18080/";
        /// <summary>
        /// This is computed once, by walking up from the test binaries' folder to the first folder
        /// that holds start.sh.
        /// </summary>
        public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
        private readonly Process host;

        public SiteFixture()
        {
            // EnvironmentVariables takes effect only when UseShellExecute is false.
            ProcessStartInfo start = new ProcessStartInfo("bash", "start.sh") { WorkingDirectory = Root, UseShellExecute = false };
            start.EnvironmentVariables["PORT"] = "18080";
            host = Process.Start(start);
            using (HttpClient client = new HttpClient())
            {
                // Up to 300 attempts, 500 ms apart, give the site about 150 seconds. A refused
                // connection surfaces from Result as an AggregateException and is retried, as is a
                // non-success status.
                for (int attempt = 0; attempt < 300; attempt++)
                {
                    try
                    {
                        if (client.GetAsync(BaseUrl + "WineFermentationApp.aspx").Result.IsSuccessStatusCode) return;
                    }
                    catch (AggregateException) { }
                    Thread.Sleep(500);
                }
            }
            // A constructor that throws yields no object for anyone to dispose, so the server is
            // stopped here before the exception.
            Dispose();
            throw new TimeoutException("The site did not serve its page at " + BaseUrl);
        }

        public void Dispose()
        {
            // kill sends SIGTERM, so the script can handle its own shutdown; the fixture then
            // waits up to 20 seconds for it to exit.
            Process.Start("kill", "-TERM " + host.Id).WaitForExit();
            host.WaitForExit(20000);
        }

        private static string FindRoot(string folder) =>
            File.Exists(Path.Combine(folder, "start.sh")) ? folder : FindRoot(Path.GetDirectoryName(folder.TrimEnd('/')));
    }

    /// <summary>
    /// One test a job, as a user goes through the page. The site's settings are shared by every
    /// request, so each test sets all that it relies on.
    /// </summary>
    public class SiteTests : IClassFixture<SiteFixture>
    {
        /// <summary>
        /// Each call makes a fresh GET, so the page starts from whatever state the server holds,
        /// not from an earlier WebPage.
        /// </summary>
        private static WebPage OpenApp() => new WebPage(SiteFixture.BaseUrl + "WineFermentationApp.aspx");

        private static WebPage ConfigureNetwork()
        {
            WebPage page = OpenApp();
            // Each Check is its own postback, made in this order, and max epochs is typed after
            // them.
            foreach (string id in new[] { "CbSimType1", "Cb4", "Cb1", "CbSigmoid", "CbRandom" }) page.Check(id);
            page.Type("TxtMaxEpochs", "300");
            return page;
        }

        private static WebPage Train(WebPage page, byte[] workbook)
        {
            // The workbook is uploaded under a fixed name, so a later upload replaces the earlier
            // one on the server.
            page.Upload("FileUploadTT", "BttnUploadTT", "site-test-training.xlsx", workbook);
            foreach (string id in new[] { "CbDataSet1", "CbDataSet2", "CbDataSet3" })
                if (!page.Element(id).ContainsKey("checked")) page.Check(id);
            page.Click("BttnTrainTest");
            return page;
        }

        /// <summary>
        /// The workbook has sheets of 20, 20, 20 and 9 rows. Sets 1 to 3 are ticked for training,
        /// and the charts' 9 points per series come from the 9-row fourth sheet.
        /// </summary>
        private static WebPage TrainedPage() => Train(ConfigureNetwork(), TestData.Workbook(20, 20, 20, 9));

        [Fact]
        public void NetworkSettingsEnableTheTrainingUploadAndInvalidMaxEpochsIsCleared()
        {
            WebPage page = ConfigureNetwork();
            Assert.True(page.IsEnabled("FileUploadTT") && page.IsEnabled("CbDataSet1"));
            // Text that is not a number is cleared, and the upload controls are disabled again.
            page.Type("TxtMaxEpochs", "abc");
            Assert.Equal("", page.Value("TxtMaxEpochs"));
            Assert.False(page.IsEnabled("FileUploadTT") || page.IsEnabled("CbDataSet1"));
        }

        [Fact]
        public void GaInitialisationEnablesTheGaSettingsAndOutOfRangeBetaIsCleared()
        {
            WebPage page = ConfigureNetwork();
            Assert.False(page.IsEnabled("TxtBeta"));
            page.Check("CbGAInit");
            Assert.True(page.IsEnabled("TxtBeta") && page.IsEnabled("CbElitist"));
            foreach (var (id, text) in new[] { ("TxtPopulationSize", "6"), ("TxtMEGA", "5"), ("TxtMaxGenerations", "3"), ("TxtCR", "0.8"), ("TxtMR", "0.05"), ("TxtBeta", "0.3") })
                page.Type(id, text);
            page.Check("CbElitist");
            Assert.True(page.IsEnabled("FileUploadTT"));
            // A beta of 1.5 is out of range, so the page clears it and disables the upload again.
            page.Type("TxtBeta", "1.5");
            Assert.Equal("", page.Value("TxtBeta"));
            Assert.False(page.IsEnabled("FileUploadTT"));
        }

        [Fact]
        public void NormalizeRewritesTheUploadedWorkbook()
        {
            WebPage page = OpenApp();
            // The raw workbook is built only in memory; its bytes are what gets uploaded.
            using (ExcelPackage raw = new ExcelPackage())
            {
                ExcelWorksheet worksheet = raw.Workbook.Worksheets.Add("Set1");
                worksheet.Cells["A1"].Value = "Substrate";
                worksheet.Cells["A2"].Value = 226.0;
                worksheet.Cells["A3"].Value = 113.0;
                page.Upload("FileUploadN", "BttnUpload", "site-test-normalize.xlsx", raw.GetAsByteArray());
            }
            Assert.Equal("Upload status: File uploaded!", page.Value("TxtBrowseN"));
            page.Type("TxtLowerBound", "0");
            page.Type("TxtUpperBound", "10");
            page.Click("BttnNormalize");
            // The site stores uploads under src in the repository root, and Normalize rewrites
            // that copy. The expected 10 and 5 for 226 and 113 imply a source range of 0 to 226.
            using (ExcelPackage normalized = new ExcelPackage(new FileInfo(Path.Combine(SiteFixture.Root, "src", "site-test-normalize.xlsx"))))
            {
                ExcelWorksheet worksheet = normalized.Workbook.Worksheets[1];
                Assert.Equal("Substrate", worksheet.Cells["A1"].Value);
                Assert.Equal(10.0, Convert.ToDouble(worksheet.Cells["A2"].Value), 12);
                Assert.Equal(5.0, Convert.ToDouble(worksheet.Cells["A3"].Value), 12);
            }
        }

        [Fact]
        public void TrainAndTestShowsBothErrorsAndChartsOfTheTestRows()
        {
            WebPage page = TrainedPage();
            // The errors are read as text from the page's boxes and must parse as numbers below
            // 0.05.
            Assert.True(double.TryParse(page.Value("TxtTrainError"), out double trainError) && trainError < 0.05);
            Assert.True(double.TryParse(page.Value("TxtTestError"), out double testError) && testError < 0.05);
            foreach (string chart in new[] { "Chart1", "Chart2" })
            {
                // Each chart has two series, predicted and expected, and each series holds one
                // point per row of the 9-row test sheet.
                Assert.Equal(2, page.Chart(chart).Count);
                Assert.All(page.Chart(chart), series => Assert.Equal(9, series.Points));
            }
            Assert.True(page.IsEnabled("DdlChartType") && page.IsEnabled("TxtBiomass"));
        }

        [Fact]
        public void ChangingAChartTypeShowsTheNewType()
        {
            WebPage page = TrainedPage();
            page.Select("DdlChartType2", "Column");
            // The caption is the series name followed by the chart type in brackets, as the chart
            // control renders it. The tuple also carries the point count.
            Assert.Equal(("Predicted Substrate Concentration (Column)", 9), page.Chart("Chart2")[0]);
            Assert.Equal(("Expected Substrate Concentration (Column)", 9), page.Chart("Chart2")[1]);
        }

        [Fact]
        public void PredictShowsAlcoholAndSubstrate()
        {
            WebPage page = TrainedPage();
            // The four inputs match the type 1 network set up by ConfigureNetwork.
            foreach (var (id, text) in new[] { ("TxtBiomass", "0.2"), ("TxtTime", "0.5"), ("TxtTemperature", "0.2"), ("TxtInitSubstrate", "0.8") })
                page.Type(id, text);
            page.Click("BttnPredict");
            Assert.True(double.TryParse(page.Value("TxtAlcohol"), out double alcohol) && alcohol > 0 && alcohol < 1);
            Assert.True(double.TryParse(page.Value("TxtSubstrate"), out double substrate) && substrate > 0 && substrate < 1);
        }

        [Fact]
        public void TrainingAgainUsesTheNewWorkbooksDataSets()
        {
            WebPage page = TrainedPage();
            // The fourth sheet now has 5 rows, so every series showing 5 points proves the charts
            // come from the new upload.
            Train(page, TestData.Workbook(20, 20, 20, 5));
            Assert.All(page.Chart("Chart1"), series => Assert.Equal(5, series.Points));
        }

        [Fact]
        public void HomePageMenuLinksToThePredictionPage()
        {
            WebPage home = new WebPage(SiteFixture.BaseUrl + "Default.aspx");
            Assert.Contains("href=\"Default.aspx\">Home</a>", home.Html);
            Assert.Matches("<ul class=\"menu\"><li><a href=\"/WineFermentationApp.aspx\">", home.Html);
        }
    }
}
