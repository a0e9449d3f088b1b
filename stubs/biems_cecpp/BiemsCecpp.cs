// Stand-in for the makers' biems_cecpp.exe (a Fortran program that cannot be had), which computes the
// conjugate expected-constrained posterior prior. This one reads input_BIEMScecpp.txt, data.txt and the
// restriction rows: the manual ones of restriction_matrix.txt when #restrictions >= 0, else every model's
// inequality and equality rows read as R beta = r. The prior mean is the OLS estimate projected onto those
// restrictions (dependent rows dropped; a dependent row that disagrees gives
// "Warning: conflicting restrictions for CECPP"). Scale: the given one, or (-1) the number of free
// parameters |beta| - rank(R); J = G + K + T; prior covariance = scale * (N / J) * Sigma.
// Writes output_CECPP.txt in the layout that the GUI's CecppForm reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BiemsStubs
{
    static class BiemsCecpp
    {
        static void Main()
        {
            BiemsInput lInput = BiemsInput.Read("input_BIEMScecpp.txt");
            Regression lFit = Regression.Fit(lInput, "data.txt");
            int m = lFit.Beta.Length;

            List<double[]> lRows = Matrix.ReadRows("restriction_matrix.txt");
            if (lInput.Restrictions < 0)
            {
                lRows = Matrix.ReadRows("models_inequalities.txt");
                lRows.AddRange(Matrix.ReadRows("models_equalities.txt"));
            }

            // Gram-Schmidt on the rows [R | r]: an orthonormal basis of the independent rows.
            List<double[]> lBasis = new List<double[]>();
            List<double[]> lIndependent = new List<double[]>();
            foreach (double[] lRow in lRows)
            {
                double[] v = (double[])lRow.Clone();
                foreach (double[] q in lBasis)
                {
                    double f = 0;
                    for (int i = 0; i < m; i++) f += v[i] * q[i];
                    for (int i = 0; i <= m; i++) v[i] -= f * q[i];
                }
                double lNorm = 0, lRowNorm = 0;
                for (int i = 0; i < m; i++) { lNorm += v[i] * v[i]; lRowNorm += lRow[i] * lRow[i]; }
                lNorm = Math.Sqrt(lNorm);
                if (lNorm > 1e-9 * Math.Sqrt(lRowNorm))
                {
                    for (int i = 0; i <= m; i++) v[i] /= lNorm;
                    lBasis.Add(v);
                    lIndependent.Add(lRow);
                }
                else if (Math.Abs(v[m]) > 1e-9 * Math.Max(1, Math.Abs(lRow[m])))
                {
                    File.WriteAllText("output_CECPP.txt", "Warning: conflicting restrictions for CECPP" + Environment.NewLine);
                    return;
                }
            }

            double[] lMean = (double[])lFit.Beta.Clone();
            foreach (double[] q in lBasis)
            {
                double f = -q[m];
                for (int i = 0; i < m; i++) f += q[i] * lFit.Beta[i];
                for (int i = 0; i < m; i++) lMean[i] -= f * q[i];
            }
            double lScale = lInput.Scale == -1 ? m - lBasis.Count : lInput.Scale;

            StringBuilder lOut = new StringBuilder();
            lOut.AppendLine("prior means beta");
            lOut.AppendLine(Row(lMean));
            lOut.AppendLine();
            lOut.AppendLine("prior covariance matrix beta");
            for (int i = 0; i < m; i++)
            {
                double[] lCov = new double[m];
                for (int j = 0; j < m; j++) lCov[j] = lScale * lFit.N / lFit.J * lFit.Sigma[i, j];
                lOut.AppendLine(Row(lCov));
            }
            lOut.AppendLine();
            lOut.AppendLine("scale CPP variances\ttraining sample size");
            lOut.AppendLine(Row(new double[] { lScale, lFit.J }));
            lOut.AppendLine();
            lOut.AppendLine("number of restrictions for prior mean and prior variances");
            lOut.AppendLine(Row(new double[] { lIndependent.Count, 0 }));
            lOut.AppendLine();
            lOut.AppendLine("restrictions for prior mean");
            foreach (double[] lRow in lIndependent) lOut.AppendLine(Row(lRow));
            lOut.AppendLine();
            lOut.AppendLine("restrictions for prior variances");
            File.WriteAllText("output_CECPP.txt", lOut.ToString());
        }

        static string Row(double[] aValues)
        {
            StringBuilder lRow = new StringBuilder();
            foreach (double v in aValues) lRow.Append('\t').Append(Matrix.Format(v));
            return lRow.ToString();
        }
    }
}
