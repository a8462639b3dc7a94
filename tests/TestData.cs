/*
 * Generates synthetic fermentation data already scaled to [0, 1], either as arrays for the unit
 * tests or as in-memory xlsx bytes for the site tests. It also provides unique temporary file
 * paths.
 */
using System;
using System.IO;
using OfficeOpenXml;

namespace WineFermentationPrediction.Tests
{
    internal static class TestData
    {
        /// <summary>
        /// A learnable fermentation already scaled to [0, 1]: biomass, time, temperature, initial
        /// substrate (then CO2 and pH for six inputs), expected alcohol and substrate last.
        /// </summary>
        public static double[,] DataSet(int rows, double temperature, int inputs = 4)
        {
            double[,] set = new double[rows, inputs + 2];
            for (int row = 0; row < rows; row++)
            {
                // Time runs from 0 up to just under 1. Substrate decays from 0.8, faster when the
                // temperature is higher. For example, with 20 rows at temperature 0.2, row 10 has
                // time 0.5 and substrate 0.8 * e^-1.2 ≈ 0.241, so alcohol is 0.5 * (0.8 - 0.241) ≈
                // 0.28.
                double time = (double)row / rows, substrate = 0.8 * Math.Exp(-2 * (1 + temperature) * time);
                double[] values = { 0.1 + 0.2 * (0.8 - substrate), time, temperature, 0.8, 0.3 * (0.8 - substrate), 0.4 + 0.1 * temperature };
                // Only the first inputs values are taken, so four inputs drop the CO2 and pH
                // entries.
                for (int col = 0; col < inputs; col++) set[row, col] = values[col];
                // The two targets are written last, where SplitDataSets reads them from the final
                // two columns.
                set[row, inputs] = 0.5 * (0.8 - substrate);
                set[row, inputs + 1] = substrate;
            }
            return set;
        }

        /// <summary>A type 1 workbook with one worksheet a data set, each with a header row.</summary>
        public static byte[] Workbook(params int[] rowsPerSheet)
        {
            using (ExcelPackage package = new ExcelPackage())
            {
                for (int sheet = 0; sheet < rowsPerSheet.Length; sheet++)
                {
                    ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Set" + (sheet + 1));
                    // Each sheet gets its own temperature: 0, 0.2, 0.4 and so on.
                    double[,] set = DataSet(rowsPerSheet[sheet], 0.2 * sheet);
                    string[] header = { "Biomass", "Time", "Temperature", "Initial substrate", "Alcohol", "Substrate" };
                    for (int col = 0; col < header.Length; col++)
                    {
                        worksheet.Cells[1, col + 1].Value = header[col];
                        // The data starts at row 2, under the header, and always has the four type
                        // 1 inputs.
                        for (int row = 0; row < set.GetLength(0); row++) worksheet.Cells[row + 2, col + 1].Value = set[row, col];
                    }
                }
                return package.GetAsByteArray();
            }
        }

        /// <summary>
        /// A new Guid on each call keeps tests from sharing a file.
        /// </summary>
        public static string TempWorkbookPath() => Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
    }
}
