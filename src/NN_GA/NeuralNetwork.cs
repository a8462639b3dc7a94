/*
 * Builds a one-hidden-layer network whose weights all live in one flat array, splits the data sets
 * into training and test rows, and trains by online backpropagation. The constructor sets the
 * layer sizes, splits the data and draws random weights. SetGAParams can then re-split the data
 * and replace those weights with the fittest individual of a genetic algorithm; an individual's
 * fitness is its training error after a short training run on a copy of it. Backpropagation trains
 * the held weights in place. TestNetwork and Predict read whatever weights are held at the time.
 * NormalizeDataSet is static and rewrites a workbook file without touching any instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OfficeOpenXml;

namespace NN_GA
{
    /// <summary>
    /// A feed-forward network with one hidden layer and biases. Its inputs are biomass, time,
    /// temperature and initial substrate (type 1), with CO2 and pH added for type 2; its two
    /// outputs are alcohol and substrate. It trains by online backpropagation from random weights
    /// or from weights chosen by a genetic algorithm.
    /// </summary>
    public class NeuralNetwork
    {
        private const int N3 = 2;
        private readonly int n1, n2, maxEpochs;
        private readonly double learningRate;
        private readonly bool isSigmoid;
        /// <summary>
        /// One unseeded generator serves weight drawing, selection, crossover and mutation, so two
        /// runs with the same settings differ.
        /// </summary>
        private readonly Random random = new Random();
        // Each sample holds the n1 inputs followed by the expected alcohol and substrate.
        private List<double[]> trainRows, testRows;
        // The hidden layer's weights (n2 neurons of n1 + 1), then the output layer's (N3 neurons
        // of n2 + 1); the last weight of each neuron is its bias.
        private double[] weights;

        public NeuralNetwork(bool isType1, int n2, double learningRate, bool isSigmoid, bool isRandomInit,
            int maxEpochs, bool[] isTrainingSet, List<double[,]> dataSets)
        {
            n1 = isType1 ? 4 : 6;
            this.n2 = n2;
            this.learningRate = learningRate;
            this.isSigmoid = isSigmoid;
            this.maxEpochs = maxEpochs;
            // n1 and n2 must be set first, because SplitDataSets sizes each sample from n1 and
            // RandomWeights sizes the array from both.
            SplitDataSets(isTrainingSet, dataSets);
            // Under GA initialisation SetGAParams replaces these weights.
            weights = RandomWeights();
        }

        public void SetGAParams(int populationSize, int maxEpochsGa, int maxGenerationsGa, double pCrossover,
            double pMutation, double beta, bool isElitist, bool[] isTrainingSet, List<double[,]> dataSets)
        {
            // This replaces the rows split in the constructor, and fitness is measured on these
            // training rows.
            SplitDataSets(isTrainingSet, dataSets);
            List<double[]> population = Enumerable.Range(0, populationSize).Select(i => RandomWeights()).ToList();
            // Training from given weights is deterministic, so each individual is evaluated once,
            // even when elitist selection carries it into later generations.
            Dictionary<double[], double> fitness = new Dictionary<double[], double>();
            // A dictionary compares array keys by reference, so two arrays with equal values are
            // evaluated separately. Fitness trains a clone, which keeps each cached key the
            // individual's untrained genes; the assignment expression both stores and returns a
            // new value.
            Func<double[], double> fitnessOf = w => fitness.TryGetValue(w, out double known) ? known : fitness[w] = Fitness(w, maxEpochsGa);
            for (int generation = 0; generation < maxGenerationsGa; generation++)
            {
                // The fittest (lowest error) first.
                population = population.OrderBy(fitnessOf).ToList();
                // With elitism the better half is kept unchanged; for example, a population of 6
                // keeps 3 and breeds 3. A population of 1 keeps its one member, so no breeding
                // happens. Without elitism every member is bred anew.
                List<double[]> next = isElitist ? population.Take(Math.Max(1, populationSize / 2)).ToList() : new List<double[]>();
                while (next.Count < populationSize)
                {
                    // Both parents can be the same array, in which case crossover leaves the
                    // children equal to it.
                    double[] a = Select(population, isElitist), b = Select(population, isElitist);
                    // Parents are cloned because they may survive as elites and are keys in the
                    // fitness cache; changing them in place would leave a stale cached error.
                    double[] childA = (double[])a.Clone(), childB = (double[])b.Clone();
                    if (random.NextDouble() < pCrossover)
                    {
                        for (int gene = 0; gene < a.Length; gene++)
                        {
                            // Blend crossover keeps each gene pair's sum. With beta 0.3, a = 0.4
                            // and b = -0.2: childA = 0.12 - 0.14 = -0.02, and childB = -0.06 +
                            // 0.28 = 0.22.
                            childA[gene] = beta * a[gene] + (1 - beta) * b[gene];
                            childB[gene] = beta * b[gene] + (1 - beta) * a[gene];
                        }
                    }
                    foreach (double[] child in new[] { childA, childB })
                    {
                        for (int gene = 0; gene < child.Length; gene++)
                            if (random.NextDouble() < pMutation) child[gene] = random.NextDouble() - 0.5;
                        // When only one place is left, the second child is dropped.
                        if (next.Count < populationSize) next.Add(child);
                    }
                }
                population = next;
            }
            // The last generation's children are still unevaluated, so they are ranked here. The
            // held weights become the best individual's untrained genes, which Backpropagation
            // then trains fully. With zero generations the best of the initial random population
            // is taken; an empty population makes First throw.
            weights = population.OrderBy(fitnessOf).First();
        }

        public double Backpropagation()
        {
            // Train changes the held weights in place, so a second call continues from where the
            // first stopped.
            return Train(weights, maxEpochs);
        }

        public double TestNetwork(string predictionsFile)
        {
            double error = 0;
            using (ExcelPackage package = new ExcelPackage(new FileInfo(predictionsFile)))
            {
                ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Results");
                string[] header = { "Time", "Predicted Alcohol", "Expected Alcohol", "Predicted Substrate", "Expected Substrate" };
                for (int col = 0; col < header.Length; col++) worksheet.Cells[1, col + 1].Value = header[col];
                int row = 2;
                foreach (double[] sample in testRows)
                {
                    double[] output = Predict(sample);
                    // Column 1 is sample[1], the time input. The expected values are the two
                    // targets stored after the n1 inputs.
                    worksheet.Cells[row, 1].Value = sample[1];
                    worksheet.Cells[row, 2].Value = output[0];
                    worksheet.Cells[row, 3].Value = sample[n1];
                    worksheet.Cells[row, 4].Value = output[1];
                    worksheet.Cells[row, 5].Value = sample[n1 + 1];
                    error += SquaredError(sample, output);
                    row++;
                }
                package.Save();
            }
            // The mean is over both outputs of every test row. With no test rows this is 0 / 0,
            // which is NaN.
            return error / (N3 * testRows.Count);
        }

        public double[] Predict(double[] inData)
        {
            // Only the first n1 values of inData are read. A fresh hidden buffer is used, so
            // Predict does not disturb training state.
            return Forward(weights, inData, new double[n2]);
        }

        /// <summary>
        /// Rewrites the workbook in place, mapping every value below the header row of each
        /// worksheet from [minValue, maxValue] to [lowerBound, upperBound].
        /// </summary>
        public static void NormalizeDataSet(string fileName, double minValue, double maxValue, double lowerBound, double upperBound)
        {
            using (ExcelPackage package = new ExcelPackage(new FileInfo(fileName)))
            {
                foreach (ExcelWorksheet worksheet in package.Workbook.Worksheets)
                {
                    ExcelCellAddress startCell = worksheet.Dimension.Start, endCell = worksheet.Dimension.End;
                    for (int row = startCell.Row + 1; row <= endCell.Row; row++)
                        for (int col = startCell.Column; col <= endCell.Column; col++)
                        {
                            ExcelRange cell = worksheet.Cells[row, col];
                            if (cell.Value != null)
                                cell.Value = lowerBound + (Convert.ToDouble(cell.Value) - minValue) * (upperBound - lowerBound) / (maxValue - minValue);
                        }
                }
                package.Save();
            }
        }

        /// <summary>
        /// Each data set goes whole to training or testing by its flag, so isTrainingSet needs at
        /// least as many entries as dataSets.
        /// </summary>
        private void SplitDataSets(bool[] isTrainingSet, List<double[,]> dataSets)
        {
            trainRows = new List<double[]>();
            testRows = new List<double[]>();
            for (int set = 0; set < dataSets.Count; set++)
            {
                double[,] dataSet = dataSets[set];
                int columns = dataSet.GetLength(1);
                for (int row = 0; row < dataSet.GetLength(0); row++)
                {
                    double[] sample = new double[n1 + N3];
                    for (int col = 0; col < n1; col++) sample[col] = dataSet[row, col];
                    // The targets are always the last two columns, whatever the width. For
                    // example, a type 1 network on an 8-column set reads columns 0 to 3 as inputs,
                    // skips columns 4 and 5, and takes columns 6 and 7 as targets.
                    sample[n1] = dataSet[row, columns - 2];
                    sample[n1 + 1] = dataSet[row, columns - 1];
                    (isTrainingSet[set] ? trainRows : testRows).Add(sample);
                }
            }
        }

        private double[] RandomWeights()
        {
            // For n1 = 4 and n2 = 4 the array holds 4 * 5 + 2 * 5 = 30 weights.
            double[] w = new double[n2 * (n1 + 1) + N3 * (n2 + 1)];
            for (int i = 0; i < w.Length; i++) w[i] = random.NextDouble() - 0.5;
            return w;
        }

        private double[] Select(List<double[]> sortedPopulation, bool isElitist)
        {
            // Elitist: any of the fittest half. Tournament: the fitter of two drawn at random.
            if (isElitist) return sortedPopulation[random.Next(Math.Max(1, sortedPopulation.Count / 2))];
            // The list is sorted fittest first, so the lower of two random indices is the fitter
            // individual. With 6 individuals, index 0 is chosen with probability 1 - (5/6)^2 =
            // 11/36.
            return sortedPopulation[Math.Min(random.Next(sortedPopulation.Count), random.Next(sortedPopulation.Count))];
        }

        private double Fitness(double[] w, int epochs)
        {
            double error = Train((double[])w.Clone(), epochs);
            // A diverged run, or one with no training rows, gives NaN. Mapping it to MaxValue
            // ranks it last instead of leaving the sort order undefined.
            return double.IsNaN(error) ? double.MaxValue : error;
        }

        private double Activation(double x)
        {
            // The output neurons use this activation too, so predictions stay within (0, 1) for
            // sigmoid and (-1, 1) for tanh. Targets outside that range cannot be reached.
            return isSigmoid ? 1 / (1 + Math.Exp(-x)) : Math.Tanh(x);
        }

        // The derivative, from the activation's output y.
        private double Derivative(double y)
        {
            // For example, a sigmoid output of 0.5 gives a slope of 0.25, and a tanh output of 0.5
            // gives 0.75.
            return isSigmoid ? y * (1 - y) : 1 - y * y;
        }

        /// <summary>
        /// As a side effect this fills hidden with the hidden layer's outputs, which Train then
        /// reuses for its gradients. The output array is new on each call.
        /// </summary>
        private double[] Forward(double[] w, double[] sample, double[] hidden)
        {
            for (int j = 0; j < n2; j++)
            {
                // With n1 = 4, hidden neuron 1 has its input weights at 5 to 8 and its bias at 9.
                int start = j * (n1 + 1);
                double sum = w[start + n1];
                for (int i = 0; i < n1; i++) sum += w[start + i] * sample[i];
                hidden[j] = Activation(sum);
            }
            double[] output = new double[N3];
            for (int k = 0; k < N3; k++)
            {
                // The output weights follow all hidden weights. With n1 = n2 = 4, output 0 uses 20
                // to 23 with its bias at 24, and output 1 uses 25 to 28 with its bias at 29.
                int start = n2 * (n1 + 1) + k * (n2 + 1);
                double sum = w[start + n2];
                for (int j = 0; j < n2; j++) sum += w[start + j] * hidden[j];
                output[k] = Activation(sum);
            }
            return output;
        }

        private double SquaredError(double[] sample, double[] output)
        {
            double error = 0;
            // This is a sum over both outputs; callers divide by N3 times the row count to get a
            // mean.
            for (int k = 0; k < N3; k++) error += Math.Pow(sample[n1 + k] - output[k], 2);
            return error;
        }

        /// <summary>
        /// Online gradient descent on the training rows, changing w in place; returns the mean
        /// squared error over the training rows and both outputs after training.
        /// </summary>
        private double Train(double[] w, int epochs)
        {
            double[] hidden = new double[n2], deltaHidden = new double[n2], deltaOut = new double[N3];
            int outputStart = n2 * (n1 + 1);
            for (int epoch = 0; epoch < epochs; epoch++)
            {
                foreach (double[] sample in trainRows)
                {
                    double[] output = Forward(w, sample, hidden);
                    // The delta is taken as target minus output, so adding learningRate * delta *
                    // input below moves the weights down the squared-error gradient.
                    for (int k = 0; k < N3; k++) deltaOut[k] = (sample[n1 + k] - output[k]) * Derivative(output[k]);
                    for (int j = 0; j < n2; j++)
                    {
                        double sum = 0;
                        // The hidden deltas must read the output weights before they are updated,
                        // which is why this loop comes before the output updates.
                        for (int k = 0; k < N3; k++) sum += deltaOut[k] * w[outputStart + k * (n2 + 1) + j];
                        deltaHidden[j] = sum * Derivative(hidden[j]);
                    }
                    for (int k = 0; k < N3; k++)
                    {
                        int start = outputStart + k * (n2 + 1);
                        for (int j = 0; j < n2; j++) w[start + j] += learningRate * deltaOut[k] * hidden[j];
                        w[start + n2] += learningRate * deltaOut[k];
                    }
                    for (int j = 0; j < n2; j++)
                    {
                        int start = j * (n1 + 1);
                        // The hidden weights use the deltas already computed and the sample's raw
                        // inputs; the bias is updated as if its input were 1.
                        for (int i = 0; i < n1; i++) w[start + i] += learningRate * deltaHidden[j] * sample[i];
                        w[start + n1] += learningRate * deltaHidden[j];
                    }
                }
            }
            double error = 0;
            // The error is measured once, with the final weights. With zero epochs it is the error
            // of the given weights; with no training rows it is NaN.
            foreach (double[] sample in trainRows) error += SquaredError(sample, Forward(w, sample, hidden));
            return error / (N3 * trainRows.Count);
        }
    }
}
