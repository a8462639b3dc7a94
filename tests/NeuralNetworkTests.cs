/*
 * Unit tests drive NeuralNetwork on synthetic data from TestData. They check that backpropagation
 * lowers the error with either activation, and that GA initialisation followed by training ends
 * near the data. They also check that TestNetwork's workbook agrees with Predict and with the
 * error it returns, and that NormalizeDataSet maps values linearly while keeping headers. Weights
 * are drawn unseeded, so each test builds fresh networks and asserts with margins.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NN_GA;
using OfficeOpenXml;
using Xunit;

namespace WineFermentationPrediction.Tests
{
    public class NeuralNetworkTests
    {
        // The first data set trains, the second tests.
        private static readonly bool[] FirstTrains = { true, false, false, false };

        private static List<double[,]> Sets(int inputs = 4) =>
            new List<double[,]> { TestData.DataSet(20, 0.2, inputs), TestData.DataSet(7, 0.5, inputs) };

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TrainingLowersTheErrorWithEachActivation(bool isSigmoid)
        {
            // Each network draws its own random weights, so the one-epoch and 500-epoch errors
            // come from different starts; the margins allow for that.
            double oneEpoch = new NeuralNetwork(true, 4, 1, isSigmoid, true, 1, FirstTrains, Sets()).Backpropagation();
            double trained = new NeuralNetwork(true, 4, 1, isSigmoid, true, 500, FirstTrains, Sets()).Backpropagation();
            Assert.True(trained < oneEpoch / 2 && trained < 0.005, $"error after 1 epoch {oneEpoch}, after 500 {trained}");
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void GaInitialisationEndsInAFiniteError(bool isElitist)
        {
            NeuralNetwork network = new NeuralNetwork(true, 4, 1, true, false, 100, FirstTrains, Sets());
            // This replaces the random weights with the GA's pick: population 6, 5 epochs per
            // fitness, 4 generations, crossover 0.8, mutation 0.1 and beta 0.3.
            network.SetGAParams(6, 5, 4, 0.8, 0.1, 0.3, isElitist, FirstTrains, Sets());
            double error = network.Backpropagation();
            // Comparisons with NaN are false, so error >= 0 also rules out a diverged run.
            Assert.True(error >= 0 && error < 0.05, $"error {error}");
        }

        [Theory]
        [InlineData(true, 4)]
        [InlineData(false, 6)]
        public void TestNetworkWritesARowPerTestSampleInTheLayoutTheChartsRead(bool isType1, int inputs)
        {
            List<double[,]> sets = Sets(inputs);
            double[,] test = sets[1];
            NeuralNetwork network = new NeuralNetwork(isType1, 4, 1, true, true, 50, FirstTrains, sets);
            network.Backpropagation();
            string file = TestData.TempWorkbookPath();
            double error = network.TestNetwork(file);
            using (ExcelPackage package = new ExcelPackage(new FileInfo(file)))
            {
                ExcelWorksheet worksheet = package.Workbook.Worksheets.Single();
                // The expected row count is one header row plus one row per test sample, so the 7
                // test rows end at row 8.
                Assert.Equal(1 + test.GetLength(0), worksheet.Dimension.End.Row);
                Assert.Equal(5, worksheet.Dimension.End.Column);
                double squares = 0;
                for (int row = 0; row < test.GetLength(0); row++)
                {
                    Func<int, double> cell = col => Convert.ToDouble(worksheet.Cells[row + 2, col].Value);
                    Assert.Equal(test[row, 1], cell(1));
                    Assert.Equal(test[row, inputs], cell(3));
                    Assert.Equal(test[row, inputs + 1], cell(5));
                    // Predict is given only the input columns. The network is not trained between
                    // TestNetwork and this call, so the values must match exactly.
                    double[] predicted = network.Predict(Enumerable.Range(0, inputs).Select(col => test[row, col]).ToArray());
                    Assert.Equal(predicted[0], cell(2));
                    Assert.Equal(predicted[1], cell(4));
                    squares += Math.Pow(cell(2) - cell(3), 2) + Math.Pow(cell(4) - cell(5), 2);
                }
                // The divisor 2 is the number of outputs, and the comparison is to 12 decimal
                // places.
                Assert.Equal(squares / (2 * test.GetLength(0)), error, 12);
            }
        }

        [Fact]
        public void NormalizeMapsTheRawRangeOntoTheBoundsAndKeepsTheHeader()
        {
            string file = TestData.TempWorkbookPath();
            using (ExcelPackage package = new ExcelPackage(new FileInfo(file)))
            {
                foreach (string name in new[] { "Set1", "Set2" })
                {
                    ExcelWorksheet worksheet = package.Workbook.Worksheets.Add(name);
                    worksheet.Cells["A1"].Value = "Time";
                    worksheet.Cells["B1"].Value = "Substrate";
                    worksheet.Cells["A2"].Value = 0.0;
                    worksheet.Cells["B2"].Value = 113.0;
                    worksheet.Cells["A3"].Value = 226.0;
                }
                package.Save();
            }
            // The range [0, 226] is mapped onto [-1, 1], so 0 becomes -1, 113 becomes 0 and 226
            // becomes 1 in every worksheet, while row 1 keeps its text.
            NeuralNetwork.NormalizeDataSet(file, 0, 226, -1, 1);
            using (ExcelPackage package = new ExcelPackage(new FileInfo(file)))
            {
                foreach (ExcelWorksheet worksheet in package.Workbook.Worksheets)
                {
                    Assert.Equal("Time", worksheet.Cells["A1"].Value);
                    Assert.Equal("Substrate", worksheet.Cells["B1"].Value);
                    Assert.Equal(-1.0, Convert.ToDouble(worksheet.Cells["A2"].Value), 12);
                    Assert.Equal(0.0, Convert.ToDouble(worksheet.Cells["B2"].Value), 12);
                    Assert.Equal(1.0, Convert.ToDouble(worksheet.Cells["A3"].Value), 12);
                }
            }
        }
    }
}
