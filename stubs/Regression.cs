// Shared by the stand-ins for biems_cecpp.exe and biems_calcbf.exe: reads the input file that the GUI
// writes (input_BIEMScecpp.txt / input_BIEMScalcBF.txt) and data.txt, standardizes the flagged columns
// and fits OLS per dependent variable on [group dummies, EV, that DV's TEV]: beta-hat and
// Sigma = s_p^2 (X'X)^-1, block diagonal over the dependent variables, in the order of the GUI's beta.
using System;
using System.Collections.Generic;
using System.IO;

namespace BiemsStubs
{
    class BiemsInput
    {
        public int P, K, T, Seed, Restrictions, SampleSize, Model;
        public double Scale;
        public double[] Standardize;
        public List<double[]> Counts;

        // The value lines of each "Input k:" block.
        public static BiemsInput Read(string aPath)
        {
            List<double[]>[] lInputs = new List<double[]>[7];
            int lCurrent = 0;
            foreach (string lLine in File.ReadAllLines(aPath))
            {
                if (lLine.StartsWith("Input ")) lInputs[lCurrent = int.Parse(lLine.Substring(6, lLine.IndexOf(':') - 6))] = new List<double[]>();
                else if (lLine.Trim() != string.Empty && lCurrent > 0) lInputs[lCurrent].Add(Matrix.Numbers(lLine));
            }
            double[] lSizes = lInputs[1][0];
            BiemsInput lInput = new BiemsInput
            {
                P = (int)lSizes[0], K = (int)lSizes[1], T = (int)lSizes[2], Seed = (int)lSizes[4],
                Standardize = lInputs[3][0],
                Restrictions = (int)lInputs[4][0][1], Scale = lInputs[4][0][2],
                Counts = lInputs[5],
                SampleSize = (int)lInputs[6][0][0], Model = (int)lInputs[6][0][2]
            };
            return lInput;
        }
    }

    class Regression
    {
        public int N, J;
        public double[] Beta;
        public double[,] Sigma;

        public static Regression Fit(BiemsInput aInput, string aDataPath)
        {
            int p = aInput.P, k = aInput.K, t = aInput.T;
            List<double[]> lRows = Matrix.ReadRows(aDataPath);
            int n = lRows.Count;

            for (int c = 0; c < p + k + p * t; c++)
            {
                int lFlag = c < p + k ? c : p + k + (c - p - k) % t;
                if (aInput.Standardize[lFlag] != 1) continue;
                double lMean = 0, lSquares = 0;
                foreach (double[] r in lRows) lMean += r[c] / n;
                foreach (double[] r in lRows) lSquares += (r[c] - lMean) * (r[c] - lMean);
                double lSd = Math.Sqrt(lSquares / (n - 1));
                if (lSd > 0) foreach (double[] r in lRows) r[c] = (r[c] - lMean) / lSd;
            }

            List<double> lGroups = new List<double>();
            foreach (double[] r in lRows) if (!lGroups.Contains(r[r.Length - 1])) lGroups.Add(r[r.Length - 1]);
            lGroups.Sort();
            int g = lGroups.Count, j = g + k + t;

            Regression lFit = new Regression { N = n, J = j, Beta = new double[p * j], Sigma = new double[p * j, p * j] };
            for (int dv = 0; dv < p; dv++)
            {
                double[,] x = new double[n, j];
                double[,] y = new double[n, 1];
                for (int i = 0; i < n; i++)
                {
                    double[] r = lRows[i];
                    x[i, lGroups.IndexOf(r[r.Length - 1])] = 1;
                    for (int c = 0; c < k; c++) x[i, g + c] = r[p + c];
                    for (int c = 0; c < t; c++) x[i, g + k + c] = r[p + k + dv * t + c];
                    y[i, 0] = r[dv];
                }
                double[,] lXtxInv = Matrix.Inverse(Matrix.Multiply(Matrix.Transpose(x), x));
                double[,] b = Matrix.Multiply(lXtxInv, Matrix.Multiply(Matrix.Transpose(x), y));
                double[,] lFitted = Matrix.Multiply(x, b);
                double lRss = 0;
                for (int i = 0; i < n; i++) lRss += (y[i, 0] - lFitted[i, 0]) * (y[i, 0] - lFitted[i, 0]);
                double s2 = lRss / Math.Max(1, n - j);
                for (int a = 0; a < j; a++)
                {
                    lFit.Beta[dv * j + a] = b[a, 0];
                    for (int c = 0; c < j; c++) lFit.Sigma[dv * j + a, dv * j + c] = s2 * lXtxInv[a, c];
                }
            }
            return lFit;
        }
    }
}
