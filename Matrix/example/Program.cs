/*
 * Fits a straight line through points given on the command line by least squares and prints the
 * slope a and the intercept b. Both arguments are parsed into arrays. A 2×2 matrix built from x is
 * inverted, and that inverse times the transposed CreateMatrix(x) times the y column gives the two
 * coefficients.
 */
using System;
using System.Globalization;

namespace Matrix
{
    /// <summary>
    /// 示例:用最小二乘法拟合直线 y = a*x + b
    /// </summary>
    class Program
    {
        /// <summary>
        /// 参数:x值和y值,各为逗号分隔的列表,如 680,690,700,710 0.05,0.07,0.09,0.11
        /// </summary>
        static void Main(string[] args)
        {
            double[] x = Parse(args[0]);
            double[] y = Parse(args[1]);

            double[,] inverse = InverseMatrix.Inverse(MatrixCalculation.GetMatrix(x), 2);
            // A null from Inverse ends the run with a message instead of going on to the
            // multiplications.
            if (inverse == null)
            {
                Console.WriteLine("The points give no line.");
                return;
            }

            double[,] column = new double[y.Length, 1];
            for (int i = 0; i < y.Length; i++)
            {
                column[i, 0] = y[i];
            }

            double[,] transposed = MatrixCalculation.TranspositionMatrix(MatrixCalculation.CreateMatrix(x));
            // For the example points 680…710 and 0.05…0.11, which lie exactly on one line, this
            // gives a = 0.002 and b = -1.31.
            double[,] ab = MatrixCalculation.MultiplyMatrix(MatrixCalculation.MultiplyMatrix(inverse, transposed), column);
            Console.WriteLine("a = {0:G10}", ab[0, 0]);
            Console.WriteLine("b = {0:G10}", ab[1, 0]);
        }

        /// <summary>
        /// 将逗号分隔的数值解析成数组
        /// </summary>
        private static double[] Parse(string values)
        {
            string[] ps = values.Split(',');
            double[] result = new double[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                // InvariantCulture makes "." the decimal point whatever the machine's locale is.
                // An empty piece, as from a trailing comma, makes double.Parse throw.
                result[i] = double.Parse(ps[i], CultureInfo.InvariantCulture);
            }
            return result;
        }
    }
}
