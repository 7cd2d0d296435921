/*
 * Checks the inversion and normal-matrix helpers against small matrices whose correct results can
 * be worked out by hand.
 */
using Matrix;
using Xunit;

namespace Tests
{
    public class MatrixTests
    {
        [Fact]
        public void InverseWithZeroFirstPivotTimesMatrixIsIdentity()
        {
            // A zero in the top-left corner forces the inverse to cope with a zero first pivot.
            double[,] m = { { 0, 2, 1 }, { 1, 1, 0 }, { 3, 0, 1 } };
            double[,] product = MatrixCalculation.MultiplyMatrix(InverseMatrix.Inverse(m, 3), m);
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    Assert.Equal(i == j ? 1 : 0, product[i, j], 9);
                }
            }
        }

        [Fact]
        public void InverseOfSingularMatrixIsNull()
        {
            // The second row is twice the first, so the determinant is 0 and a null result is
            // expected.
            Assert.Null(InverseMatrix.Inverse(new double[,] { { 1, 2 }, { 2, 4 } }, 2));
        }

        [Fact]
        public void GetMatrixIsNormalMatrixOfLineFit()
        {
            // For x = {1, 2} the expected matrix is [[Σx², Σx], [Σx, n]] = [[1+4, 1+2], [1+2, 2]]
            // = [[5, 3], [3, 2]].
            Assert.Equal(new double[,] { { 5, 3 }, { 3, 2 } }, MatrixCalculation.GetMatrix(new double[] { 1, 2 }));
        }
    }
}
