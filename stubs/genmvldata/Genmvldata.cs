// Stand-in for the makers' data generator genmvldata.exe (a Fortran program that cannot be had).
// Reads input.txt as the GUI's DataForm writes it and generates per group g its n_g observations:
// explanatory variables EV ~ N(means_g, Cov_g), error terms e ~ N(0, D R D) (D = standard deviations,
// R = correlation matrix), DV_p = mean(g,p) + sum_k coef(k,p) EV_k + e_p. With "generate exact data"
// the drawn EV and e are centred and rescaled per group so that their sample means and covariances
// equal the given ones. Seeded by iseed (-1: from the clock). Writes data.txt (DV columns, EV columns,
// group number; no header) and prints one line per group to standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BiemsStubs
{
    static class Genmvldata
    {
        static void Main()
        {
            string[] lLines = File.ReadAllLines("input.txt");
            double[] lSettings = Matrix.Numbers(lLines[1]);
            int p = (int)lSettings[0], g = (int)lSettings[1], k = (int)lSettings[2];
            bool lExact = lSettings[4] == 1;
            Random lRandom = Matrix.Seeded((int)lSettings[3]);

            Dictionary<string, List<double[]>> lSections = new Dictionary<string, List<double[]>>();
            List<double[]> lSection = null;
            for (int i = 2; i < lLines.Length; i++)
            {
                string lLine = lLines[i].Trim();
                if (lLine == string.Empty) continue;
                if (char.IsLetter(lLine[0])) lSections[lLine] = lSection = new List<double[]>();
                else lSection.Add(Matrix.Numbers(lLine));
            }
            double[] lSizes = lSections["group sizes"][0];
            double[] lSd = lSections["standard deviations for the error terms"][0];
            List<double[]> lCorrelation = lSections["correlation matrix for the error terms"];
            List<double[]> lMeanParameters = lSections["mean parameter matrix"];
            List<double[]> lEvMeans = lSections["means for normal covariates per group"];
            List<double[]> lEvCovariances = lSections["covariance matrices for normal covariates per group"];

            double[,] lErrorCov = new double[p, p];
            for (int a = 0; a < p; a++)
                for (int b = 0; b < p; b++) lErrorCov[a, b] = lSd[a] * lCorrelation[a][b] * lSd[b];

            StringBuilder lData = new StringBuilder();
            for (int group = 0; group < g; group++)
            {
                int n = (int)lSizes[group];
                double[] lEvMean = new double[k];
                double[,] lEvCov = new double[k, k];
                for (int a = 0; a < k; a++)
                {
                    lEvMean[a] = lEvMeans[group][a];
                    for (int b = 0; b < k; b++) lEvCov[a, b] = lEvCovariances[group * k + a][b];
                }
                double[,] lEv = Draw(lRandom, n, lEvMean, lEvCov, lExact);
                double[,] lErrors = Draw(lRandom, n, new double[p], lErrorCov, lExact);

                for (int i = 0; i < n; i++)
                {
                    for (int a = 0; a < p; a++)
                    {
                        double y = lMeanParameters[group][a] + lErrors[i, a];
                        for (int b = 0; b < k; b++) y += lMeanParameters[g + b][a] * lEv[i, b];
                        lData.Append(Matrix.Format(y)).Append('\t');
                    }
                    for (int b = 0; b < k; b++) lData.Append(Matrix.Format(lEv[i, b])).Append('\t');
                    lData.Append(group + 1).AppendLine();
                }
                Console.WriteLine("Group " + (group + 1) + ": " + n + " observations generated.");
            }
            File.WriteAllText("data.txt", lData.ToString());
        }

        // n draws from N(mean, cov); exact: centred and rescaled so the sample mean and covariance are the given ones.
        static double[,] Draw(Random aRandom, int n, double[] aMean, double[,] aCov, bool aExact)
        {
            int d = aMean.Length;
            double[,] lL = Matrix.Cholesky(aCov);
            double[,] x = new double[n, d];
            for (int i = 0; i < n; i++)
            {
                double[] lDraw = Matrix.Draw(aRandom, aMean, lL);
                for (int j = 0; j < d; j++) x[i, j] = lDraw[j];
            }
            if (!aExact || n <= d) return x;

            for (int j = 0; j < d; j++)
            {
                double lMean = 0;
                for (int i = 0; i < n; i++) lMean += x[i, j] / n;
                for (int i = 0; i < n; i++) x[i, j] -= lMean;
            }
            double[,] lSampleCov = Matrix.Multiply(Matrix.Transpose(x), x);
            for (int a = 0; a < d; a++)
                for (int b = 0; b < d; b++) lSampleCov[a, b] /= n - 1;
            double[,] lRescale = Matrix.Multiply(Matrix.Transpose(Matrix.Inverse(Matrix.Cholesky(lSampleCov))), Matrix.Transpose(lL));
            double[,] lExact = Matrix.Multiply(x, lRescale);
            for (int i = 0; i < n; i++)
                for (int j = 0; j < d; j++) lExact[i, j] += aMean[j];
            return lExact;
        }
    }
}
