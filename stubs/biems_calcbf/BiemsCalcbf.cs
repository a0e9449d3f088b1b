// Stand-in for the makers' biems_calcbf.exe (a Fortran program that cannot be had), which computes the
// Bayes factor of a model against the unconstrained model M0. This one reads input_BIEMScalcBF.txt
// (model m), data.txt, the model files and output_CECPP.txt; fits the same OLS; draws `sample size` times
// from the prior N(mean, covariance of output_CECPP.txt) and from the posterior N(beta-hat, Sigma), and
// takes BF(m,0) = share of posterior draws meeting model m's constraints / share of prior draws meeting
// them. An equality counts as met when |R beta - r| is under a tenth of its prior standard deviation.
// maxBF steps is not used. Writes output_BIEMS.txt (details) and output_clean.txt (BF first).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BiemsStubs
{
    static class BiemsCalcbf
    {
        static void Main()
        {
            BiemsInput lInput = BiemsInput.Read("input_BIEMScalcBF.txt");
            Regression lFit = Regression.Fit(lInput, "data.txt");
            int m = lFit.Beta.Length;

            List<double[]> lInequalities = Matrix.ReadRows("models_inequalities.txt");
            List<double[]> lEqualities = Matrix.ReadRows("models_equalities.txt");
            int lFirstInequality = 0, lFirstEquality = 0;
            for (int i = 0; i < lInput.Model - 1; i++)
            {
                lFirstInequality += (int)lInput.Counts[i][0];
                lFirstEquality += (int)lInput.Counts[i][1];
            }
            lInequalities = lInequalities.GetRange(lFirstInequality, (int)lInput.Counts[lInput.Model - 1][0]);
            lEqualities = lEqualities.GetRange(lFirstEquality, (int)lInput.Counts[lInput.Model - 1][1]);

            double[] lPriorMean = null;
            double[,] lPriorCov = new double[m, m];
            int lCovRow = -1;
            foreach (string lLine in File.ReadAllLines("output_CECPP.txt"))
            {
                if (lLine.Trim() == string.Empty) lCovRow = -1;
                else if (lLine.Contains("prior means beta")) lPriorMean = new double[0];
                else if (lLine.Contains("prior covariance matrix beta")) lCovRow = 0;
                else if (lPriorMean != null && lPriorMean.Length == 0) lPriorMean = Matrix.Numbers(lLine);
                else if (lCovRow >= 0)
                {
                    double[] lValues = Matrix.Numbers(lLine);
                    for (int j = 0; j < m; j++) lPriorCov[lCovRow, j] = lValues[j];
                    lCovRow++;
                }
            }

            double[] lTolerance = new double[lEqualities.Count];
            for (int e = 0; e < lEqualities.Count; e++)
            {
                double lVariance = 0;
                for (int i = 0; i < m; i++)
                    for (int j = 0; j < m; j++) lVariance += lEqualities[e][i] * lPriorCov[i, j] * lEqualities[e][j];
                lTolerance[e] = 0.1 * Math.Sqrt(lVariance);
            }

            Random lRandom = Matrix.Seeded(lInput.Seed);
            double lPriorShare = Share(lRandom, lInput.SampleSize, lPriorMean, Matrix.Cholesky(lPriorCov), lInequalities, lEqualities, lTolerance);
            double lPosteriorShare = Share(lRandom, lInput.SampleSize, lFit.Beta, Matrix.Cholesky(lFit.Sigma), lInequalities, lEqualities, lTolerance);
            double lBf = lPriorShare > 0 ? lPosteriorShare / lPriorShare : 0;

            StringBuilder lOut = new StringBuilder();
            lOut.AppendLine("Bayes factor of model M" + lInput.Model + " against the unconstrained model M0");
            lOut.AppendLine();
            lOut.AppendLine("number of inequality constraints\t" + lInequalities.Count);
            lOut.AppendLine("number of equality constraints\t" + lEqualities.Count);
            lOut.AppendLine("sample size\t" + lInput.SampleSize);
            lOut.AppendLine("share of prior draws meeting the constraints\t" + Matrix.Format(lPriorShare));
            lOut.AppendLine("share of posterior draws meeting the constraints\t" + Matrix.Format(lPosteriorShare));
            lOut.AppendLine("BF(" + lInput.Model + ",0)\t" + Matrix.Format(lBf));
            File.WriteAllText("output_BIEMS.txt", lOut.ToString());
            File.WriteAllText("output_clean.txt", Matrix.Format(lBf) + " " + Matrix.Format(lPosteriorShare) + " " + Matrix.Format(lPriorShare) + Environment.NewLine);
        }

        // The share of draws from N(mean, L L') with R beta > r for the inequalities and |R beta - r| < tolerance for the equalities.
        static double Share(Random aRandom, int aDraws, double[] aMean, double[,] aL, List<double[]> aInequalities, List<double[]> aEqualities, double[] aTolerance)
        {
            int lMet = 0;
            for (int d = 0; d < aDraws; d++)
            {
                double[] lBeta = Matrix.Draw(aRandom, aMean, aL);
                bool lOk = true;
                foreach (double[] lRow in aInequalities) lOk &= Value(lRow, lBeta) > 0;
                for (int e = 0; e < aEqualities.Count; e++) lOk &= Math.Abs(Value(aEqualities[e], lBeta)) < aTolerance[e];
                if (lOk) lMet++;
            }
            return (double)lMet / aDraws;
        }

        // R beta - r for one row [R | r].
        static double Value(double[] aRow, double[] aBeta)
        {
            double v = -aRow[aBeta.Length];
            for (int i = 0; i < aBeta.Length; i++) v += aRow[i] * aBeta[i];
            return v;
        }
    }
}
