/*
 * Holds process-wide static state for the neural network and genetic algorithm settings, the flags
 * tracking configuration and progress, the loaded data sets, the trained network and the
 * input/output arrays. Because every member is static, all code in the process reads and writes
 * the same values.
 */
using System.Collections.Generic;
using System.Linq;
using NN_GA;

namespace WineFermentationPrediction
{
    public static class Globals 
    {
        public static int N2, MaxEpochs, MaxEpochsGa, PopulationSize, MaxGenerationsGa;
        public static double LearningRate, PCrossover, PMutation, Beta, LowerBound, UpperBound;
        public static bool IsSigmoid, IsRandomInit, IsElitist, IsType1;

        public static bool IsN2, IsLR, IsAF, IsWI, IsME, IsPS, IsMEGA, IsCR, IsMR, IsBeta, IsSelection, IsMG;

        public static bool IsUpperBound, IsLowerBound;

        public static bool IsDataSetLoaded, IsTrainAndTestSetLoaded, IsTypeSelected;

        /// <summary>
        /// All of these flags start false; the explicit initializer affects only IsTrained.
        /// </summary>
        public static bool IsNNConfigured, IsGAConfigured, IsDataSetConfigured, IsTrained = false;

        public static List<double[,]> DataSets = new List<double[,]>();

        /// <summary>
        /// Fixed at four entries, all false initially.
        /// </summary>
        public static bool[] IsTrainingSet = Enumerable.Repeat(false, 4).ToArray();

        public static NeuralNetwork MyNeuralNetwork;

        public static string FileName, FileNameToNormalize;

        public static double TrainingError, TestingError;

        public static double[] InData;

        public static double[] OutData;

        public static bool[] IsInData;
    }
}
