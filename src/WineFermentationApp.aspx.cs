/*
 * Drives a web page that collects neural-network and genetic-algorithm settings, uploads
 * spreadsheets, trains and tests a network, charts its predictions and predicts single cases. Each
 * control event parses its input into Globals, sets a matching Is… flag, then recomputes which
 * later controls are enabled. The page therefore unlocks in stages: network settings (plus GA
 * settings when GA initialization is chosen) unlock the training upload and data-set boxes; a
 * simulation type, an uploaded workbook and at least one chosen data set unlock training; training
 * unlocks the prediction inputs; filling every input unlocks Predict. The normalization upload and
 * its bounds form a separate path that gates only the Normalize button.
 */
using System;
using NN_GA;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.DataVisualization.Charting;
using OfficeOpenXml;
using System.IO;
using System.Drawing;

namespace WineFermentationPrediction
{
    public partial class WineFermentationApp : System.Web.UI.Page
    {
        /// <summary>
        /// One handler serves all hidden-layer-size radio buttons. It drops the first two
        /// characters of the sender's ID and parses the rest, so an ID made of a two-character
        /// prefix and 12 gives 12. A remainder that isn't an integer throws FormatException. An
        /// unchecked sender clears IsN2 but leaves N2 at its last value.
        /// </summary>
        protected void HidLayerSizeChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            int value = Convert.ToInt32(rb.ID.Substring(2));
            if (rb.Checked)
            {
                Globals.N2 = value;
                Globals.IsN2 = true;
            }
            else Globals.IsN2 = false;
            EnableTrainAndTest();
        }

        /// <summary>
        /// Same ID scheme as the hidden-layer handler: the learning rate is the integer parsed from
        /// the sender's ID after its first two characters, stored only while that button is
        /// checked.
        /// </summary>
        protected void LearningRateChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            int value = Convert.ToInt32(rb.ID.Substring(2));
            if (rb.Checked)
            {
                Globals.LearningRate = value;
                Globals.IsLR = true;
            }
            else Globals.IsLR = false;
            EnableTrainAndTest();
        }

        /// <summary>
        /// Only a checked box changes the flags; if neither box is checked, IsSigmoid and IsAF keep
        /// their previous values.
        /// </summary>
        protected void ActivationFunctionChanged(object sender, EventArgs e)
        {
            if (CbSigmoid.Checked)
            {
                Globals.IsSigmoid = true;
                Globals.IsAF = true;
            }
            else if (CbTanh.Checked)
            {
                Globals.IsSigmoid = false;
                Globals.IsAF = true;
            }
            EnableTrainAndTest();
        }

        /// <summary>
        /// This choice also decides, inside CheckConfigParameters, whether the GA flags are
        /// required. GA initialization enables the GA setting controls and random initialization
        /// disables them.
        /// </summary>
        protected void WeightInitializationChanged(object sender, EventArgs e)
        {
            if (CbGAInit.Checked)
            {
                Globals.IsRandomInit = false;
                Globals.IsWI = true;
                EnableGAControls(true);
            }
            else if (CbRandom.Checked)
            {
                Globals.IsRandomInit = true;
                Globals.IsWI = true;
                EnableGAControls(false);
            }
            EnableTrainAndTest();
        }

        protected void MaxEpochsChanged(object sender, EventArgs e)
        {
            // int.TryParse writes 0 into Globals.MaxEpochs when parsing fails, and the value 0 or
            // any negative value is rejected as well. Accepted text is written back in its parsed
            // form, so "0100" shows as "100".
            if (int.TryParse(TxtMaxEpochs.Text, out Globals.MaxEpochs) && Globals.MaxEpochs > 0)
            {
                TxtMaxEpochs.Text = Convert.ToString(Globals.MaxEpochs);
                Globals.IsME = true;
            }
            else
            {
                // A rejected entry empties the box and clears the flag, so the training upload is
                // locked again until a valid value is entered.
                TxtMaxEpochs.Text = "";
                Globals.IsME = false;
            }
            EnableTrainAndTest();
        }

        /* GA Parameters */

        protected void SelectionMethodChanged(object sender, EventArgs e)
        {
            if (CbElitist.Checked)
            {
                Globals.IsElitist = true;
                Globals.IsSelection = true;
            }
            else if (CbTournament.Checked)
            {
                Globals.IsElitist = false;
                Globals.IsSelection = true;
            }
            EnableTrainAndTest();
        }

        protected void BetaChanged(object sender, EventArgs e)
        {
            // Beta must lie in the inclusive range 0 to 1. For an entry of "1.5", the parse
            // succeeds and Globals.Beta keeps 1.5, but IsBeta becomes false and the box is
            // emptied.
            if (double.TryParse(TxtBeta.Text, out Globals.Beta) && Globals.Beta <= 1 && Globals.Beta >= 0)
            {
                TxtBeta.Text = Convert.ToString(Globals.Beta);
                Globals.IsBeta = true;
            }
            else
            {
                TxtBeta.Text = "";
                Globals.IsBeta = false;
            }
            EnableTrainAndTest();
        }

        protected void MutationProbabilityChanged(object sender, EventArgs e)
        {
            // Same inclusive 0-to-1 rule as Beta, applied to the mutation probability.
            if (double.TryParse(TxtMR.Text, out Globals.PMutation) && Globals.PMutation <= 1 && Globals.PMutation >= 0)
            {
                TxtMR.Text = Convert.ToString(Globals.PMutation);
                Globals.IsMR = true;
            }
            else
            {
                TxtMR.Text = "";
                Globals.IsMR = false;
            }
            EnableTrainAndTest();
        }

        protected void CrossoverProbabilityChanged(object sender, EventArgs e)
        {
            // Same inclusive 0-to-1 rule, applied to the crossover probability.
            if (double.TryParse(TxtCR.Text, out Globals.PCrossover) && Globals.PCrossover <= 1 && Globals.PCrossover >= 0)
            {
                TxtCR.Text = Convert.ToString(Globals.PCrossover);
                Globals.IsCR = true;
            }
            else
            {
                TxtCR.Text = "";
                Globals.IsCR = false;
            }
            EnableTrainAndTest();
        }

        protected void MaxEpochsGAChanged(object sender, EventArgs e)
        {
            // Only positive integers are accepted; on a failed parse TryParse leaves 0 in the
            // global.
            if (int.TryParse(TxtMEGA.Text, out Globals.MaxEpochsGa) && Globals.MaxEpochsGa > 0)
            {
                TxtMEGA.Text = Convert.ToString(Globals.MaxEpochsGa);
                Globals.IsMEGA = true;
            }
            else
            {
                TxtMEGA.Text = "";
                Globals.IsMEGA = false;
            }
            EnableTrainAndTest();
        }

        protected void PopulationSizeChanged(object sender, EventArgs e)
        {
            // The population size must be a positive integer, under the same parse-and-echo rule
            // as the other counts.
            if (int.TryParse(TxtPopulationSize.Text, out Globals.PopulationSize) && Globals.PopulationSize > 0)
            {
                TxtPopulationSize.Text = Convert.ToString(Globals.PopulationSize);
                Globals.IsPS = true;
            }
            else
            {
                TxtPopulationSize.Text = "";
                Globals.IsPS = false;
            }
            EnableTrainAndTest();
        }

        protected void GenerationsNumberChanged(object sender, EventArgs e)
        {
            // The generation count must be a positive integer; it is one of the seven flags that
            // CheckConfigParameters needs when GA initialization is chosen.
            if (int.TryParse(TxtMaxGenerations.Text, out Globals.MaxGenerationsGa) && Globals.MaxGenerationsGa > 0)
            {
                TxtMaxGenerations.Text = Convert.ToString(Globals.MaxGenerationsGa);
                Globals.IsMG = true;
            }
            else
            {
                TxtMaxGenerations.Text = "";
                Globals.IsMG = false;
            }
            EnableTrainAndTest();
        }

        protected void UploadDataSetNormalization(object sender, EventArgs e)
        {
            // When no file was posted, IsDataSetLoaded keeps its previous value and only the
            // Normalize button state is recomputed.
            if (FileUploadN.HasFile)
            {
                try
                {
                    // Both the browser-reported content type and a .xlsx extension must match
                    // before the file is saved into the application root.
                    if (FileUploadN.PostedFile.ContentType == "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet"
                        && IsSpreadsheetFile(FileUploadN.FileName))
                    {
                        // Path.GetFileName strips any directory part the client sent, so only the
                        // bare name is used under the root folder.
                        string strFileName = Path.GetFileName(FileUploadN.FileName);
                        FileUploadN.SaveAs(Server.MapPath("~/") + strFileName);
                        Globals.FileNameToNormalize = Server.MapPath("~/") + strFileName;
                        TxtBrowseN.Text = "Upload status: File uploaded!";
                        Globals.IsDataSetLoaded = true;
                    }
                    else
                    {
                        TxtBrowseN.Text = "Upload status: Only Excel files are accepted!";
                        Globals.IsDataSetLoaded = false;
                    }
                }
                catch (Exception ex)
                {
                    TxtBrowseN.Text = "Upload status: The file could not be uploaded. The following error occured: " + ex.Message;
                    Globals.IsDataSetLoaded = false;
                }
            }
            // Normalize needs a loaded file and both bounds; any one missing disables it.
            if (Globals.IsDataSetLoaded && Globals.IsUpperBound && Globals.IsLowerBound) BttnNormalize.Enabled = true;
            else BttnNormalize.Enabled = false;
        }

        protected void GetBound(object sender, EventArgs e)
        {
            // Both bound boxes share this handler, which tells them apart by whether the ID
            // contains "Lower" or "Upper". A failed parse in either box clears both flags. After a
            // bad entry, each box must raise a valid change again before Normalize is enabled.
            TextBox tb = (TextBox)sender;
            double value;
            if (double.TryParse(tb.Text, out value))
            {
                if (tb.ID.Contains("Lower"))
                {
                    Globals.LowerBound = value;
                    Globals.IsLowerBound = true;
                }
                else if (tb.ID.Contains("Upper"))
                {
                    Globals.UpperBound = value;
                    Globals.IsUpperBound = true;
                }
                else
                    Globals.IsLowerBound = Globals.IsUpperBound = false;
            }
            else
            {
                Globals.IsLowerBound = Globals.IsUpperBound = false;
            }
            if (Globals.IsDataSetLoaded && Globals.IsUpperBound && Globals.IsLowerBound) BttnNormalize.Enabled = true;
            else BttnNormalize.Enabled = false;
        }

        /// <summary>
        /// The saved file name goes into Globals.FileName, which ReadDataFile later joins to the
        /// root path.
        /// </summary>
        protected void UploadDataSetTrainAndTest(object sender, EventArgs e)
        {
            if (FileUploadTT.HasFile)
            {
                try
                {
                    if (FileUploadTT.PostedFile.ContentType == "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet"
                        && IsSpreadsheetFile(FileUploadTT.FileName))
                    {
                        Globals.FileName = Path.GetFileName(FileUploadTT.FileName);
                        FileUploadTT.SaveAs(Server.MapPath("~/") + Globals.FileName);
                        TxtBrowseTT.Text = "Upload status: File uploaded!";
                        Globals.IsTrainAndTestSetLoaded = true;
                    }
                    else
                    {
                        TxtBrowseTT.Text = "Upload status: Only Excel files are accepted!";
                        Globals.IsTrainAndTestSetLoaded = false;
                    }
                }
                catch (Exception ex)
                {
                    TxtBrowseTT.Text = "Upload status: The file could not be uploaded. The following error occured: " + ex.Message;
                    Globals.IsTrainAndTestSetLoaded = false;
                }
            }
            // Training needs all three: a simulation type, an uploaded workbook and at least one
            // data set marked for training.
            if (Globals.IsTypeSelected && Globals.IsTrainAndTestSetLoaded && Globals.IsDataSetConfigured) BttnTrainTest.Enabled = true;
            else BttnTrainTest.Enabled = false;
        }

        /// <summary>
        /// The extension test ignores case, so "DATA.XLSX" passes and "data.xls" fails. A name that
        /// is empty after stripping directories fails too.
        /// </summary>
        private static bool IsSpreadsheetFile(string fileName)
        {
            string name = Path.GetFileName(fileName);
            return !string.IsNullOrEmpty(name)
                && string.Equals(Path.GetExtension(name), ".xlsx", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Turns every worksheet of the uploaded workbook into one double[,] in sheet order,
        /// appended to Globals.DataSets. The first row of each sheet is skipped as a header.
        /// </summary>
        private void ReadDataFile()
        {
            try
            {
                FileInfo existingFile = new FileInfo(Server.MapPath("~/") + Globals.FileName);
                ExcelCellAddress startCell, endCell;
                double[,] dataSet;
                // Each read starts afresh, so only this workbook's data sets are trained and tested.
                Globals.DataSets.Clear();
                using (ExcelPackage package = new ExcelPackage(existingFile))
                {
                    foreach (ExcelWorksheet worksheet in package.Workbook.Worksheets)
                    {
                        startCell = worksheet.Dimension.Start;
                        endCell = worksheet.Dimension.End;
                        // The array is sized for rows 2 through the last row and columns 1 through
                        // the last column. For example, a sheet spanning A1:E11 gives a 10 by 5
                        // array, and row r lands at index r-2. The indexing matches the dimension
                        // only when the sheet starts at A1.
                        dataSet = new double[endCell.Row - 1, endCell.Column];
                        for (int row = startCell.Row + 1; row <= endCell.Row; row++)
                        {
                            for (int col = startCell.Column; col <= endCell.Column; col++)
                            {
                                // The displayed cell text is converted, so empty or non-numeric
                                // text throws FormatException. That exception is not caught here
                                // and reaches the caller.
                                dataSet[row - 2, col - 1] = Convert.ToDouble(worksheet.Cells[row, col].Text);
                            }
                        }
                        Globals.DataSets.Add(dataSet);
                    }
                }
            }
            catch (FileNotFoundException ex)
            {
                // Only a missing file is handled: its message is written to the console and
                // DataSets stays empty after the earlier Clear.
                Console.WriteLine(ex.Message + ex.Source);
            }
        }

        private void GetChartTypes()
        {
            DdlChartType.Enabled = DdlChartType2.Enabled = true;
            // The lists keep their items across postbacks, so each run fills them afresh.
            DdlChartType.Items.Clear(); DdlChartType2.Items.Clear();
            // Items take the enum member's name as text and its numeric value as a string, which
            // ChangeChartType later turns back into the enum with Enum.Parse.
            foreach (int chartType in Enum.GetValues(typeof(SeriesChartType)))
            {
                // The same ListItem instance is added to both drop-downs.
                ListItem item = new ListItem(Enum.GetName(typeof(SeriesChartType), chartType), chartType.ToString());
                DdlChartType.Items.Add(item);
                DdlChartType2.Items.Add(item);
            }
        }

        /// <summary>
        /// Column 1 of each row is the X value. Columns 2 to 5 are predicted alcohol, expected
        /// alcohol, predicted substrate and expected substrate. Each call adds four new legends and
        /// appends points to the existing series; it never removes them.
        /// </summary>
        private void GetChartData(string fileName)
        {
            FileInfo existingFile = new FileInfo(Server.MapPath("~/") + fileName);
            ExcelCellAddress startCell, endCell;
            Font fontLegend = new Font("Times New Roman", 12, FontStyle.Regular);
            Font fontAxisLabel = new Font("Times New Roman", 12, FontStyle.Regular);
            // The chart area and the four series are looked up by name, so these strings must
            // match the names declared for the charts.
            Chart1.ChartAreas["ChartArea1"].AxisX.TitleFont = fontAxisLabel;
            Chart1.ChartAreas["ChartArea1"].AxisY.TitleFont = fontAxisLabel;
            Chart2.ChartAreas["ChartArea1"].AxisX.TitleFont = fontAxisLabel;
            Chart2.ChartAreas["ChartArea1"].AxisY.TitleFont = fontAxisLabel;
            Series predictedAlcohol = Chart1.Series["Predicted Alcohol Concentration"];
            Series expectedAlcohol = Chart1.Series["Expected Alcohol Concentration"];
            Series predictedSubstrate = Chart2.Series["Predicted Substrate Concentration"];
            Series expectedSubstrate = Chart2.Series["Expected Substrate Concentration"];
            Legend predictedAlcoholLegend = new Legend("Predicted Alcohol Concentration");
            predictedAlcoholLegend.Docking = Docking.Top;
            predictedAlcoholLegend.Font = fontLegend;
            Chart1.Legends.Add(predictedAlcoholLegend);
            Legend expectedAlcoholLegend = new Legend("Expected Alcohol Concentration");
            expectedAlcoholLegend.Docking = Docking.Top;
            expectedAlcoholLegend.Font = fontLegend;
            Chart1.Legends.Add(expectedAlcoholLegend);
            Legend predictedSubstrateLegend = new Legend("Predicted Substrate Concentration");
            predictedSubstrateLegend.Docking = Docking.Top;
            predictedSubstrateLegend.Font = fontLegend;
            Chart2.Legends.Add(predictedSubstrateLegend);
            Legend expectedSubstrateLegend = new Legend("Expected Substrate Concentration");
            expectedSubstrateLegend.Docking = Docking.Top;
            expectedSubstrateLegend.Font = fontLegend;
            Chart2.Legends.Add(expectedSubstrateLegend);
            Chart1.Enabled = Chart2.Enabled = true;
            using (ExcelPackage package = new ExcelPackage(existingFile))
            {
                foreach (ExcelWorksheet worksheet in package.Workbook.Worksheets)
                {
                    startCell = worksheet.Dimension.Start;
                    endCell = worksheet.Dimension.End;
                    // The header row is skipped, and the rows of every worksheet are added to the
                    // same four series.
                    for (int row = startCell.Row + 1; row <= endCell.Row; row++)
                    {
                        predictedAlcohol.Points.AddXY(worksheet.Cells[row, 1].Value, worksheet.Cells[row, 2].Value);
                        expectedAlcohol.Points.AddXY(worksheet.Cells[row, 1].Value, worksheet.Cells[row, 3].Value);
                        predictedSubstrate.Points.AddXY(worksheet.Cells[row, 1].Value, worksheet.Cells[row, 4].Value);
                        expectedSubstrate.Points.AddXY(worksheet.Cells[row, 1].Value, worksheet.Cells[row, 5].Value);
                    }
                }
            }
        }

        /* Test and Training Section */
        protected void SimulationTypeChanged(object sender, EventArgs e)
        {
            // Type 1 takes four prediction inputs and type 2 takes six; both produce two outputs.
            // The arrays are reallocated, so every IsInData entry returns to false and all inputs
            // must be entered again before Predict is enabled.
            if (CbSimType1.Checked)
            {
                Globals.IsType1 = true;
                Globals.IsTypeSelected = true;
                Globals.InData = new double[4];
                Globals.IsInData = new bool[4];
                Globals.OutData = new double[2];
            }
            else if (CbSimType2.Checked)
            {
                Globals.IsType1 = false;
                Globals.IsTypeSelected = true;
                Globals.InData = new double[6];
                Globals.IsInData = new bool[6];
                Globals.OutData = new double[2];
            }
            if (Globals.IsTypeSelected && Globals.IsTrainAndTestSetLoaded && Globals.IsDataSetConfigured) BttnTrainTest.Enabled = true;
            else BttnTrainTest.Enabled = false;
        }

        /// <summary>
        /// IsDataSetConfigured ends true only if at least one entry of IsTrainingSet is true. If
        /// every entry is false or the array is empty, it stays false.
        /// </summary>
        private void CheckDataSetConfigured()
        {
            Globals.IsDataSetConfigured = false;
            foreach (bool isTraining in Globals.IsTrainingSet)
                if (isTraining)
                {
                    Globals.IsDataSetConfigured = true;
                    break;
                }
        }

        protected void DataSetChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            // The four check boxes map to IsTrainingSet indices 0 to 3; any other sender ID
            // changes nothing, and the flags are still rechecked.
            switch (cb.ID)
            {
                case "CbDataSet1":
                    {
                        if (cb.Checked) Globals.IsTrainingSet[0] = true;
                        else Globals.IsTrainingSet[0] = false;
                        break;
                    }
                case "CbDataSet2":
                    {
                        if (cb.Checked) Globals.IsTrainingSet[1] = true;
                        else Globals.IsTrainingSet[1] = false;
                        break;
                    }
                case "CbDataSet3":
                    {
                        if (cb.Checked) Globals.IsTrainingSet[2] = true;
                        else Globals.IsTrainingSet[2] = false;
                        break;
                    }
                case "CbDataSet4":
                    {
                        if (cb.Checked) Globals.IsTrainingSet[3] = true;
                        else Globals.IsTrainingSet[3] = false;
                        break;
                    }
            }
            CheckDataSetConfigured();
            if (Globals.IsTypeSelected && Globals.IsTrainAndTestSetLoaded && Globals.IsDataSetConfigured) BttnTrainTest.Enabled = true;
            else BttnTrainTest.Enabled = false;
        }

        /// <summary>
        /// Runs one full cycle in this order: it clears old results, reads the workbook, builds the
        /// network, adds GA settings if chosen, trains, tests, shows both errors, fills the
        /// chart-type lists, draws the charts and enables the prediction inputs.
        /// </summary>
        protected void TrainAndTest(object sender, EventArgs e)
        {
            TxtTrainError.Text = "Error";
            string predictionsFile = Server.MapPath("~/") + "Results.xlsx";
            // The predictions path is handed to TestNetwork and read back by GetChartData.
            // Deleting it first keeps a previous run's results from being charted.
            if (System.IO.File.Exists(predictionsFile))
            {
                System.IO.File.Delete(predictionsFile);
            }
            // ReadDataFile has to run before the constructor because Globals.DataSets is passed
            // into it.
            ReadDataFile();
            Globals.MyNeuralNetwork = new NeuralNetwork(Globals.IsType1, Globals.N2, Globals.LearningRate, Globals.IsSigmoid,
            Globals.IsRandomInit, Globals.MaxEpochs, Globals.IsTrainingSet, Globals.DataSets);
            // GA parameters are passed only for GA initialization; with random initialization the
            // network is built from the constructor arguments alone.
            if (!Globals.IsRandomInit)
            {
                Globals.MyNeuralNetwork.SetGAParams(Globals.PopulationSize, Globals.MaxEpochsGa,
                Globals.MaxGenerationsGa, Globals.PCrossover, Globals.PMutation, Globals.Beta, Globals.IsElitist, Globals.IsTrainingSet, Globals.DataSets);
            }
            // Training runs before testing; the two returned errors are kept in Globals and shown
            // in the text boxes.
            Globals.TrainingError = Globals.MyNeuralNetwork.Backpropagation();
            Globals.TestingError = Globals.MyNeuralNetwork.TestNetwork(predictionsFile);
            TxtTrainError.Enabled = TxtTestError.Enabled = true;
            TxtTrainError.Text = Convert.ToString(Globals.TrainingError);
            TxtTestError.Text = Convert.ToString(Globals.TestingError);
            Globals.IsTrained = true;
            GetChartTypes();
            GetChartData("Results.xlsx");
            // Four inputs are always enabled, and CO2 and pH are added only for type 2. This
            // matches the InData lengths of 4 and 6 set in SimulationTypeChanged.
            TxtTime.Enabled = TxtBiomass.Enabled = TxtTemperature.Enabled = TxtInitSubstrate.Enabled = true;
            if (!Globals.IsType1) TxtCo2.Enabled = TxtPh.Enabled = true;
        }

        /// <summary>
        /// Returns true when every network flag is set and either random initialization is used or
        /// all seven GA flags are set.
        /// </summary>
        private bool CheckConfigParameters(bool isRandomInit)
        {
            if (Globals.IsN2 && Globals.IsLR && Globals.IsAF && Globals.IsWI && Globals.IsME)
            {
                Globals.IsNNConfigured = true;
            }
            else Globals.IsNNConfigured = false;
            // GA flags are recomputed only for GA initialization. With random initialization,
            // IsGAConfigured keeps its old value, but the return test never reads it on that
            // branch.
            if (!Globals.IsRandomInit)
            {
                if (Globals.IsPS && Globals.IsMEGA && Globals.IsCR && Globals.IsMR &&
                    Globals.IsBeta && Globals.IsSelection && Globals.IsMG)
                {
                    Globals.IsGAConfigured = true;
                }
                else Globals.IsGAConfigured = false;
            }
            if ((isRandomInit && Globals.IsNNConfigured) ||
               (!isRandomInit && Globals.IsNNConfigured && Globals.IsGAConfigured)) return true;
            else return false;
        }

        /// <summary>
        /// Turns on or off all eight GA setting controls together.
        /// </summary>
        private void EnableGAControls(bool isEnable)
        {
            TxtPopulationSize.Enabled = isEnable;
            TxtMEGA.Enabled = isEnable;
            TxtCR.Enabled = isEnable;
            TxtMR.Enabled = isEnable;
            TxtBeta.Enabled = isEnable;
            CbElitist.Enabled = isEnable;
            CbTournament.Enabled = isEnable;
            TxtMaxGenerations.Enabled = isEnable;
        }

        /// <summary>
        /// Called after every settings change: a complete configuration unlocks the training upload
        /// and the four data-set boxes, and anything less locks them again.
        /// </summary>
        private void EnableTrainAndTest()
        {
            if (CheckConfigParameters(Globals.IsRandomInit))
            {
                TxtBrowseTT.Enabled = FileUploadTT.Enabled = true;
                CbDataSet1.Enabled = CbDataSet2.Enabled = CbDataSet3.Enabled = CbDataSet4.Enabled = true;
            }
            else
            {
                TxtBrowseTT.Enabled = FileUploadTT.Enabled = false;
                CbDataSet1.Enabled = CbDataSet2.Enabled = CbDataSet3.Enabled = CbDataSet4.Enabled = false;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Sets each file picker's client onchange attribute so that choosing a file calls
            // UploadFile in the browser, passing the picker and its own upload button.
            FileUploadN.Attributes["onchange"] = "UploadFile(this, BttnUpload)";
            FileUploadTT.Attributes["onchange"] = "UploadFile(this, BttnUploadTT)";
        }

        protected void ChangeChartType(object sender, EventArgs e)
        {
            // GetChartData reloads the points from Results.xlsx first. The series of each chart
            // then take their type from that chart's drop-down, whose values are the numeric
            // strings stored by GetChartTypes.
            GetChartData("Results.xlsx");
            Chart1.Series["Predicted Alcohol Concentration"].ChartType =
                (SeriesChartType)Enum.Parse(typeof(SeriesChartType), DdlChartType.SelectedValue);
            Chart1.Series["Expected Alcohol Concentration"].ChartType =
                (SeriesChartType)Enum.Parse(typeof(SeriesChartType), DdlChartType.SelectedValue);
            Chart2.Series["Predicted Substrate Concentration"].ChartType =
                (SeriesChartType)Enum.Parse(typeof(SeriesChartType), DdlChartType2.SelectedValue);
            Chart2.Series["Expected Substrate Concentration"].ChartType =
                (SeriesChartType)Enum.Parse(typeof(SeriesChartType), DdlChartType2.SelectedValue);
        }

        /// <summary>
        /// Returns true only when every prediction input has been accepted; an empty array also
        /// gives true. IsInData must have been allocated by choosing a simulation type.
        /// </summary>
        private bool IsPredictionEnabled()
        {
            bool isPredictionEnabled = true;
            foreach (bool isData in Globals.IsInData)
                if (!isData)
                {
                    isPredictionEnabled = false;
                    break;
                }
            return isPredictionEnabled;
        }

        protected void BiomassChanged(object sender, EventArgs e)
        {
            // Biomass goes to InData index 0. Negative values are rejected while zero is accepted,
            // and Predict plus the two result boxes follow the all-filled check.
            if (double.TryParse(TxtBiomass.Text, out Globals.InData[0]) && Globals.InData[0] >= 0)
            {
                TxtBiomass.Text = Convert.ToString(Globals.InData[0]);
                Globals.IsInData[0] = true;
            }
            else
            {
                TxtBiomass.Text = "";
                Globals.IsInData[0] = false;
            }
            if (IsPredictionEnabled()) BttnPredict.Enabled = TxtAlcohol.Enabled = TxtSubstrate.Enabled = true;
            else BttnPredict.Enabled = TxtAlcohol.Enabled = TxtSubstrate.Enabled = false;
        }

        protected void TimeChanged(object sender, EventArgs e)
        {
            // Time goes to InData index 1, under the same non-negative rule as biomass.
            if (double.TryParse(TxtTime.Text, out Globals.InData[1]) && Globals.InData[1] >= 0)
            {
                TxtTime.Text = Convert.ToString(Globals.InData[1]);
                Globals.IsInData[1] = true;
            }
            else
            {
                TxtTime.Text = "";
                Globals.IsInData[1] = false;
            }
            if (IsPredictionEnabled()) BttnPredict.Enabled = TxtAlcohol.Enabled = TxtSubstrate.Enabled = true;
            else BttnPredict.Enabled = TxtAlcohol.Enabled = TxtSubstrate.Enabled = false;
        }

        protected void TemperatureChanged(object sender, EventArgs e)
        {
            // Temperature goes to InData index 2, under the same non-negative rule.
            if (double.TryParse(TxtTemperature.Text, out Globals.InData[2]) && Globals.InData[2] >= 0)
            {
                TxtTemperature.Text = Convert.ToString(Globals.InData[2]);
                Globals.IsInData[2] = true;
            }
            else
            {
                TxtTemperature.Text = "";
                Globals.IsInData[2] = false;
            }
            if (IsPredictionEnabled()) BttnPredict.Enabled = TxtAlcohol.Enabled = TxtSubstrate.Enabled = true;
            else BttnPredict.Enabled = TxtAlcohol.Enabled = TxtSubstrate.Enabled = false;
        }

        protected void InitSubstrateChanged(object sender, EventArgs e)
        {
            // Initial substrate goes to InData index 3, under the same non-negative rule.
            if (double.TryParse(TxtInitSubstrate.Text, out Globals.InData[3]) && Globals.InData[3] >= 0)
            {
                TxtInitSubstrate.Text = Convert.ToString(Globals.InData[3]);
                Globals.IsInData[3] = true;
            }
            else
            {
                TxtInitSubstrate.Text = "";
                Globals.IsInData[3] = false;
            }
            if (IsPredictionEnabled()) BttnPredict.Enabled = TxtAlcohol.Enabled = TxtSubstrate.Enabled = true;
            else BttnPredict.Enabled = TxtAlcohol.Enabled = TxtSubstrate.Enabled = false;
        }

        protected void Co2Changed(object sender, EventArgs e)
        {
            // CO2 goes to InData index 4, which exists only in the six-element array of type 2.
            if (double.TryParse(TxtCo2.Text, out Globals.InData[4]) && Globals.InData[4] >= 0)
            {
                TxtCo2.Text = Convert.ToString(Globals.InData[4]);
                Globals.IsInData[4] = true;
            }
            else
            {
                TxtCo2.Text = "";
                Globals.IsInData[4] = false;
            }
            if (IsPredictionEnabled()) BttnPredict.Enabled = TxtAlcohol.Enabled = TxtSubstrate.Enabled = true;
            else BttnPredict.Enabled = TxtAlcohol.Enabled = TxtSubstrate.Enabled = false;
        }

        protected void PhChanged(object sender, EventArgs e)
        {
            // pH goes to InData index 5, which also exists only for type 2.
            if (double.TryParse(TxtPh.Text, out Globals.InData[5]) && Globals.InData[5] >= 0)
            {
                TxtPh.Text = Convert.ToString(Globals.InData[5]);
                Globals.IsInData[5] = true;
            }
            else
            {
                TxtPh.Text = "";
                Globals.IsInData[5] = false;
            }
            if (IsPredictionEnabled()) BttnPredict.Enabled = TxtAlcohol.Enabled = TxtSubstrate.Enabled = true;
            else BttnPredict.Enabled = TxtAlcohol.Enabled = TxtSubstrate.Enabled = false;
        }

        protected void PredictResults(object sender, EventArgs e)
        {
            // Predict returns an array whose index 0 is shown as alcohol and index 1 as substrate.
            Globals.OutData = Globals.MyNeuralNetwork.Predict(Globals.InData);
            TxtAlcohol.Text = Convert.ToString(Globals.OutData[0]);
            TxtSubstrate.Text = Convert.ToString(Globals.OutData[1]);
        }

        /* Data Set Normalization */
        protected void NormalizeData(object sender, EventArgs e)
        {
            // The bounds are parsed again from the text boxes rather than taken from Globals. The
            // constants 0 and 226 are passed to NormalizeDataSet as they stand.
            NeuralNetwork.NormalizeDataSet(Globals.FileNameToNormalize, 0, 226,
                Convert.ToDouble(TxtLowerBound.Text), Convert.ToDouble(TxtUpperBound.Text));
        }
    }
}
