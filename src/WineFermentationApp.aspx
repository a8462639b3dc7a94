<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WineFermentationApp.aspx.cs" Inherits="WineFermentationPrediction.WineFermentationApp" EnableEventValidation="false" %>
<%-- Mono's RadioButton validates a group that has nothing checked as an unregistered event, so every
     postback would fail while one of the page's radio groups is still unchosen. --%>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Wine Fermentation Prediction</title>
    <script type="text/javascript">
        // Posts the chosen file at once by clicking the given upload button.
        function UploadFile(fileUpload, button) {
            if (fileUpload.value !== '') button.click();
        }
    </script>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <fieldset>
            <legend>Simulation type</legend>
            <asp:RadioButton ID="CbSimType1" runat="server" GroupName="SimType" AutoPostBack="true" OnCheckedChanged="SimulationTypeChanged" />
            <asp:Label ID="LblSimType1" runat="server" AssociatedControlID="CbSimType1" Text="Type 1 (biomass, time, temperature, initial substrate)" />
            <asp:RadioButton ID="CbSimType2" runat="server" GroupName="SimType" AutoPostBack="true" OnCheckedChanged="SimulationTypeChanged" />
            <asp:Label ID="LblSimType2" runat="server" AssociatedControlID="CbSimType2" Text="Type 2 (with CO2 and pH)" />
        </fieldset>
        <fieldset>
            <legend>Neural network</legend>
            <p>Hidden layer size:
                <asp:RadioButton ID="Cb2" runat="server" GroupName="HidLayerSize" AutoPostBack="true" OnCheckedChanged="HidLayerSizeChanged" />
                <asp:Label ID="Lbl6" runat="server" AssociatedControlID="Cb2" Text="2" />
                <asp:RadioButton ID="Cb4" runat="server" GroupName="HidLayerSize" AutoPostBack="true" OnCheckedChanged="HidLayerSizeChanged" />
                <asp:Label ID="Lbl8" runat="server" AssociatedControlID="Cb4" Text="4" />
                <asp:RadioButton ID="Cb6" runat="server" GroupName="HidLayerSize" AutoPostBack="true" OnCheckedChanged="HidLayerSizeChanged" />
                <asp:Label ID="Lbl10" runat="server" AssociatedControlID="Cb6" Text="6" />
                <asp:RadioButton ID="Cb8" runat="server" GroupName="HidLayerSize" AutoPostBack="true" OnCheckedChanged="HidLayerSizeChanged" />
                <asp:Label ID="Lbl2" runat="server" AssociatedControlID="Cb8" Text="8" />
            </p>
            <p>Learning rate:
                <asp:RadioButton ID="Cb1" runat="server" GroupName="LearningRate" AutoPostBack="true" OnCheckedChanged="LearningRateChanged" />
                <asp:Label ID="Lbl1" runat="server" AssociatedControlID="Cb1" Text="1" />
                <asp:RadioButton ID="Cb3" runat="server" GroupName="LearningRate" AutoPostBack="true" OnCheckedChanged="LearningRateChanged" />
                <asp:Label ID="Lbl3" runat="server" AssociatedControlID="Cb3" Text="3" />
                <asp:RadioButton ID="Cb5" runat="server" GroupName="LearningRate" AutoPostBack="true" OnCheckedChanged="LearningRateChanged" />
                <asp:Label ID="Lbl5" runat="server" AssociatedControlID="Cb5" Text="5" />
                <asp:RadioButton ID="Cb7" runat="server" GroupName="LearningRate" AutoPostBack="true" OnCheckedChanged="LearningRateChanged" />
                <asp:Label ID="Lbl7" runat="server" AssociatedControlID="Cb7" Text="7" />
                <asp:RadioButton ID="Cb9" runat="server" GroupName="LearningRate" AutoPostBack="true" OnCheckedChanged="LearningRateChanged" />
                <asp:Label ID="Lbl9" runat="server" AssociatedControlID="Cb9" Text="9" />
            </p>
            <p>Activation function:
                <asp:RadioButton ID="CbSigmoid" runat="server" GroupName="Activation" AutoPostBack="true" OnCheckedChanged="ActivationFunctionChanged" />
                <asp:Label ID="LblSigmoid" runat="server" AssociatedControlID="CbSigmoid" Text="Sigmoid" />
                <asp:RadioButton ID="CbTanh" runat="server" GroupName="Activation" AutoPostBack="true" OnCheckedChanged="ActivationFunctionChanged" />
                <asp:Label ID="LblTanh" runat="server" AssociatedControlID="CbTanh" Text="Tanh" />
            </p>
            <p>Weight initialisation:
                <asp:RadioButton ID="CbRandom" runat="server" GroupName="WeightInit" AutoPostBack="true" OnCheckedChanged="WeightInitializationChanged" />
                <asp:Label ID="LblRandom" runat="server" AssociatedControlID="CbRandom" Text="Random" />
                <asp:RadioButton ID="CbGAInit" runat="server" GroupName="WeightInit" AutoPostBack="true" OnCheckedChanged="WeightInitializationChanged" />
                <asp:Label ID="LblGAInit" runat="server" AssociatedControlID="CbGAInit" Text="Genetic algorithm" />
            </p>
            <p>
                <asp:Label ID="LblME" runat="server" AssociatedControlID="TxtMaxEpochs" Text="Maximum epochs:" />
                <asp:TextBox ID="TxtMaxEpochs" runat="server" AutoPostBack="true" OnTextChanged="MaxEpochsChanged" />
            </p>
        </fieldset>
        <fieldset>
            <legend>Genetic algorithm</legend>
            <p>
                <asp:Label ID="LblPopulationSize" runat="server" AssociatedControlID="TxtPopulationSize" Text="Population size:" />
                <asp:TextBox ID="TxtPopulationSize" runat="server" Enabled="false" AutoPostBack="true" OnTextChanged="PopulationSizeChanged" />
                <asp:Label ID="LblMEGA" runat="server" AssociatedControlID="TxtMEGA" Text="GA epochs:" />
                <asp:TextBox ID="TxtMEGA" runat="server" Enabled="false" AutoPostBack="true" OnTextChanged="MaxEpochsGAChanged" />
                <asp:Label ID="LblMaxGenerations" runat="server" AssociatedControlID="TxtMaxGenerations" Text="Generations:" />
                <asp:TextBox ID="TxtMaxGenerations" runat="server" Enabled="false" AutoPostBack="true" OnTextChanged="GenerationsNumberChanged" />
            </p>
            <p>
                <asp:Label ID="LblCR" runat="server" AssociatedControlID="TxtCR" Text="Crossover probability:" />
                <asp:TextBox ID="TxtCR" runat="server" Enabled="false" AutoPostBack="true" OnTextChanged="CrossoverProbabilityChanged" />
                <asp:Label ID="LblMR" runat="server" AssociatedControlID="TxtMR" Text="Mutation probability:" />
                <asp:TextBox ID="TxtMR" runat="server" Enabled="false" AutoPostBack="true" OnTextChanged="MutationProbabilityChanged" />
                Beta:
                <asp:TextBox ID="TxtBeta" runat="server" Enabled="false" AutoPostBack="true" OnTextChanged="BetaChanged" />
            </p>
            <p>Selection:
                <asp:RadioButton ID="CbElitist" runat="server" GroupName="Selection" Enabled="false" AutoPostBack="true" OnCheckedChanged="SelectionMethodChanged" />
                <asp:Label ID="LblElitist" runat="server" AssociatedControlID="CbElitist" Text="Elitist" />
                <asp:RadioButton ID="CbTournament" runat="server" GroupName="Selection" Enabled="false" AutoPostBack="true" OnCheckedChanged="SelectionMethodChanged" />
                <asp:Label ID="LblTournament" runat="server" AssociatedControlID="CbTournament" Text="Tournament" />
            </p>
        </fieldset>
        <fieldset>
            <legend>Normalization</legend>
            <asp:Label ID="LblInfoNDS" runat="server" Text="Choose an .xlsx workbook to normalize; its values are rewritten on the server." />
            <p>
                <asp:FileUpload ID="FileUploadN" runat="server" />
                <asp:Button ID="BttnUpload" runat="server" Text="Upload" style="display:none" OnClick="UploadDataSetNormalization" />
                <asp:TextBox ID="TxtBrowseN" runat="server" ReadOnly="true" Width="400px" />
            </p>
            <p>
                <asp:Label ID="LblLowerBound" runat="server" AssociatedControlID="TxtLowerBound" Text="Lower bound:" />
                <asp:TextBox ID="TxtLowerBound" runat="server" AutoPostBack="true" OnTextChanged="GetBound" />
                <asp:Label ID="LblUpperBound" runat="server" AssociatedControlID="TxtUpperBound" Text="Upper bound:" />
                <asp:TextBox ID="TxtUpperBound" runat="server" AutoPostBack="true" OnTextChanged="GetBound" />
                <asp:Button ID="BttnNormalize" runat="server" Text="Normalize" Enabled="false" OnClick="NormalizeData" />
            </p>
        </fieldset>
        <fieldset>
            <legend>Training workbook and data sets</legend>
            <p>
                <asp:FileUpload ID="FileUploadTT" runat="server" Enabled="false" />
                <asp:Button ID="BttnUploadTT" runat="server" Text="Upload" style="display:none" OnClick="UploadDataSetTrainAndTest" />
                <asp:TextBox ID="TxtBrowseTT" runat="server" ReadOnly="true" Enabled="false" Width="400px" />
            </p>
            <p>Training data sets (the others test):
                <asp:CheckBox ID="CbDataSet1" runat="server" Enabled="false" AutoPostBack="true" OnCheckedChanged="DataSetChanged" />
                <asp:Label ID="LblDataSet1" runat="server" AssociatedControlID="CbDataSet1" Text="Data set 1" />
                <asp:CheckBox ID="CbDataSet2" runat="server" Enabled="false" AutoPostBack="true" OnCheckedChanged="DataSetChanged" />
                <asp:Label ID="LblDataSet2" runat="server" AssociatedControlID="CbDataSet2" Text="Data set 2" />
                <asp:CheckBox ID="CbDataSet3" runat="server" Enabled="false" AutoPostBack="true" OnCheckedChanged="DataSetChanged" />
                <asp:Label ID="LblDataSet3" runat="server" AssociatedControlID="CbDataSet3" Text="Data set 3" />
                <asp:CheckBox ID="CbDataSet4" runat="server" Enabled="false" AutoPostBack="true" OnCheckedChanged="DataSetChanged" />
                <asp:Label ID="LblDataSet4" runat="server" AssociatedControlID="CbDataSet4" Text="Data set 4" />
            </p>
            <asp:Button ID="BttnTrainTest" runat="server" Text="Train &amp; Test" Enabled="false" OnClick="TrainAndTest" />
        </fieldset>
        <fieldset>
            <legend>Errors and charts</legend>
            <p>
                <asp:Label ID="LblTrainError" runat="server" AssociatedControlID="TxtTrainError" Text="Training error:" />
                <asp:TextBox ID="TxtTrainError" runat="server" ReadOnly="true" Enabled="false" />
                <asp:Label ID="LblTestError" runat="server" AssociatedControlID="TxtTestError" Text="Test error:" />
                <asp:TextBox ID="TxtTestError" runat="server" ReadOnly="true" Enabled="false" />
            </p>
            <p>
                <asp:Label ID="LblChartType1" runat="server" AssociatedControlID="DdlChartType" Text="Alcohol chart type:" />
                <asp:DropDownList ID="DdlChartType" runat="server" Enabled="false" AutoPostBack="true" OnSelectedIndexChanged="ChangeChartType" />
            </p>
            <asp:Chart ID="Chart1" runat="server" Enabled="false">
                <Series>
                    <asp:Series Name="Predicted Alcohol Concentration" />
                    <asp:Series Name="Expected Alcohol Concentration" />
                </Series>
                <ChartAreas>
                    <asp:ChartArea Name="ChartArea1" />
                </ChartAreas>
            </asp:Chart>
            <p>
                <asp:Label ID="LblChartType2" runat="server" AssociatedControlID="DdlChartType2" Text="Substrate chart type:" />
                <asp:DropDownList ID="DdlChartType2" runat="server" Enabled="false" AutoPostBack="true" OnSelectedIndexChanged="ChangeChartType" />
            </p>
            <asp:Chart ID="Chart2" runat="server" Enabled="false">
                <Series>
                    <asp:Series Name="Predicted Substrate Concentration" />
                    <asp:Series Name="Expected Substrate Concentration" />
                </Series>
                <ChartAreas>
                    <asp:ChartArea Name="ChartArea1" />
                </ChartAreas>
            </asp:Chart>
        </fieldset>
        <fieldset>
            <legend>Prediction</legend>
            <p>
                <asp:Label ID="LblBiomass" runat="server" AssociatedControlID="TxtBiomass" Text="Biomass:" />
                <asp:TextBox ID="TxtBiomass" runat="server" Enabled="false" AutoPostBack="true" OnTextChanged="BiomassChanged" />
                <asp:Label ID="LblTime" runat="server" AssociatedControlID="TxtTime" Text="Time:" />
                <asp:TextBox ID="TxtTime" runat="server" Enabled="false" AutoPostBack="true" OnTextChanged="TimeChanged" />
                <asp:Label ID="LblTemperature" runat="server" AssociatedControlID="TxtTemperature" Text="Temperature:" />
                <asp:TextBox ID="TxtTemperature" runat="server" Enabled="false" AutoPostBack="true" OnTextChanged="TemperatureChanged" />
            </p>
            <p>
                <asp:Label ID="LblInitSubstrate" runat="server" AssociatedControlID="TxtInitSubstrate" Text="Initial substrate:" />
                <asp:TextBox ID="TxtInitSubstrate" runat="server" Enabled="false" AutoPostBack="true" OnTextChanged="InitSubstrateChanged" />
                <asp:Label ID="LblCo2" runat="server" AssociatedControlID="TxtCo2" Text="CO2:" />
                <asp:TextBox ID="TxtCo2" runat="server" Enabled="false" AutoPostBack="true" OnTextChanged="Co2Changed" />
                <asp:Label ID="LblPh" runat="server" AssociatedControlID="TxtPh" Text="pH:" />
                <asp:TextBox ID="TxtPh" runat="server" Enabled="false" AutoPostBack="true" OnTextChanged="PhChanged" />
            </p>
            <asp:Button ID="BttnPredict" runat="server" Text="Predict" Enabled="false" OnClick="PredictResults" />
            <p>
                <asp:Label ID="LblAlcohol" runat="server" AssociatedControlID="TxtAlcohol" Text="Alcohol:" />
                <asp:TextBox ID="TxtAlcohol" runat="server" ReadOnly="true" Enabled="false" />
                <asp:Label ID="LblSubstrate" runat="server" AssociatedControlID="TxtSubstrate" Text="Substrate:" />
                <asp:TextBox ID="TxtSubstrate" runat="server" ReadOnly="true" Enabled="false" />
            </p>
        </fieldset>
    </form>
</body>
</html>
