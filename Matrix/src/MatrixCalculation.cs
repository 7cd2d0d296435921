/*
 * Builds the 2-by-2 least-squares normal matrix for fitting a straight line to wavelength values.
 * CreateMatrix makes an n-by-2 design matrix whose rows are [wavelength, 1]. GetMatrix then
 * multiplies that matrix's transpose by the matrix itself, using TranspositionMatrix and
 * MultiplyMatrix.
 */
namespace Matrix
{
    public class MatrixCalculation
    {
        public static double[,] CreateMatrix(double[] wavelength)
        {
            double[,] finalMatrix = new double[wavelength.Length, 2];   //二项式矩阵的白噪声项
            int i = 0;
            foreach(var element in wavelength)
            {
                finalMatrix[i, 0] = element;    //二项式系数为波长值
                finalMatrix[i, 1] = 1;      //二项式残差项为1
                i++;
            }
            return finalMatrix;
        }

        public static double[,] GetMatrix(double[] wavelength)
        {   
            double[,] matrix = CreateMatrix(wavelength);
            // The result is [[Σx², Σx],[Σx, n]]. For wavelengths {1, 2} it is [[5,3],[3,2]]. An
            // empty array gives a 2-by-2 zero matrix, because the inner sum has no terms.
            double[,] result = MultiplyMatrix(TranspositionMatrix(matrix), matrix);
            return result;
        }

        public static double[,] TranspositionMatrix(double[,] matrix)
        {
            double[,] newMatrix = new double[matrix.GetLength(1), matrix.GetLength(0)];

            for (int i = 0; i < matrix.GetLength(1); i++)
            {
                for (int j = 0; j < matrix.GetLength(0); j++)
                {
                    newMatrix[i, j] = matrix[j, i];
                }
            }

            return newMatrix;
        }

        // Matrix Multiplication
        public static double[,] MultiplyMatrix(double[,] a, double[,] b)
        {
            // b needs at least a.GetLength(1) rows. Each entry of c starts at zero and accumulates
            // the dot product of row i of a with column j of b.
            double[,] c = new double[a.GetLength(0), b.GetLength(1)];

            for (int i = 0; i < c.GetLength(0); i++)
            {
                for (int j = 0; j < c.GetLength(1); j++)
                {
                    for (int k = 0; k < a.GetLength(1); k++)
                    {
                        c[i, j] = c[i, j] + a[i, k] * b[k, j];
                    }
                }
            }
            return c;
        }

    }
}
