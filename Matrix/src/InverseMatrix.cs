/*
 * Inverts a square matrix by Gauss-Jordan elimination. Inverse first asks MatrixValue for the
 * determinant, and MatrixValue works on its own copy. If the determinant is exactly zero, Inverse
 * returns null. Otherwise it row-reduces the matrix joined to an identity block until the left
 * half becomes the identity, and the right half is then the inverse. Only the top-left
 * level-by-level block of the input is read, and the input array is never written.
 */
namespace Matrix
{
    public class InverseMatrix
    {
        public static double[,] Inverse(double[,] matrix,int level)
        {
            double matrixValue = MatrixValue(matrix, level);

            if (matrixValue == 0)   // 判断矩阵是否可逆
            { return null; }

            // This is the augmented matrix [A | I]. Columns 0 to level-1 hold the input, and
            // columns level to 2*level-1 start as the identity.
            double[,] leftMatrix = new double[level, 2 * level];      //分配最终伴随矩阵空间

            for (int i = 0; i < level; i++)      //构建左右矩阵
            {
                for (int j = 0; j < 2 * level; j++)
                {
                    if (j < level)
                    {
                        leftMatrix[i, j] = matrix[i, j];
                    }
                    else
                    { leftMatrix[i, j] = 0; }
                }
                leftMatrix[i, level + i] = 1;       //右侧对角线上初始化为1
            }

            //用行初等变换将左侧转换为单位矩阵
            int m = 0, n = 0;
            double temp, temp1;
            for (m = 0, n = 0; m < level && n < level; m++, n++)
            {
                // A zero pivot is repaired by adding the first lower row that has a nonzero entry
                // in this column, rather than by swapping rows. Columns left of n are already zero
                // in both rows, so the addition starts at column n.
                if (leftMatrix[m, n] == 0)      //如果左侧对角线上存在0，将列上非0项的矩阵提至上方
                {
                    int i = m;
                    while (i < level && leftMatrix[i, n] == 0)
                    {
                        i++;
                    }
                    // Reaching this means the column is zero from row m down, so no pivot exists.
                    if (i == level)
                    { return null; }

                    for (int j = n; j < level * 2; j++)
                    {
                        leftMatrix[m, j] = leftMatrix[m, j] + leftMatrix[i, j];
                    }
                }

                temp = leftMatrix[m, n];

                // Scale the pivot row so the pivot becomes 1. Zero entries are skipped because
                // dividing them changes nothing.
                if (temp != 1)
                {
                    for (int j = n; j < level * 2; j++)  //将对角线上的值转换为1
                    {
                        if (leftMatrix[m, j] != 0)
                        { leftMatrix[m, j] = leftMatrix[m, j] / temp; }
                    }
                }

                // Subtract multiples of the unit pivot row from each lower row to clear column n
                // below the diagonal. After the forward pass, the left half is upper triangular
                // with ones on the diagonal.
                for (int i = level - 1; i > m; i--)     //将所有列上非0值归零
                {
                    temp = leftMatrix[i, n];
                    for (int j = n; j < level * 2; j++)
                    {
                        leftMatrix[i, j] = leftMatrix[i, j] - leftMatrix[m, j] * temp;
                    }
                }
            }
            // Back elimination runs from the second-to-last row upward. Each lower row j is
            // already a unit row in the left half, so subtracting entry (i,j) times row j clears
            // that entry. For [[2,1],[1,1]], the forward pass gives rows [1,0.5,0.5,0] and
            // [0,1,-1,2]. Clearing the 0.5 turns row 0 into [1,0,1,-1], so the inverse is
            // [[1,-1],[-1,2]].
            for (int i = level - 2; i >= 0; i--)    //左侧矩阵转换为单位矩阵
            {
                for (int j = i + 1; j < level; j++)
                {
                    if (leftMatrix[i, j] != 0)
                    {
                        temp1 = leftMatrix[i, j];
                        for (int k = j; k < level * 2; k++)
                        {
                            leftMatrix[i, k] = leftMatrix[i, k] - temp1 * leftMatrix[j, k];
                        }
                    }
                }
            }

            // The right half now holds the inverse and is copied out here.
            double[,] finalMatrix = new double[level, level];       //构建不包含单位矩阵的伴随矩阵

            for (int i = 0; i < level; i++)
            {
                for (int j = 0; j < level; j++)
                {
                    finalMatrix[i, j] = leftMatrix[i, j + level];
                }
            }
            return finalMatrix;
        }

        // 计算矩阵的值,也就是方阵的行列式值，本质上是对角线值的乘积
        private static double MatrixValue(double[,] oriMatrix, int level)
        {
            // Working on a copy leaves the caller's matrix unchanged.
            double[,] matrix = new double[level, level];        //分配空间

            for (int i = 0; i < level; i++)
            {
                for (int j = 0; j < level; j++)
                {
                    matrix[i, j] = oriMatrix[i, j];
                }
            }

            // 行初等变换 stair matrix
            int changeFlag = 1;     //判断是初等变换确定行列式性质
            int m = 0, n = 0;
            double temp;
            for (m = 0, n = 0; m < level && n < level; m++, n++)
            {
                // On a zero pivot, swap with the first lower row that has a nonzero entry in this
                // column, and flip the sign, because each row swap negates the determinant. If the
                // whole column below is zero, the determinant is 0.
                if (matrix[m, n] == 0)      //如果对角线下有值，向上交换一次行
                {
                    int i = m;
                    while (i < level && matrix[i, n] == 0)
                    {
                        i++;
                    }// If a line is 0,the result of value is 0.

                    if (i == level)
                    { return 0; }

                    for (int j = n; j < level; j++)
                    {
                        temp = matrix[m, j];
                        matrix[m, j] = matrix[i, j];
                        matrix[i, j] = temp;
                    }
                    changeFlag *= -1;
                }

                // Eliminate below the pivot using each row's ratio to the pivot. This leaves an
                // upper triangular matrix whose determinant is the product of its diagonal.
                for (int i = level - 1; i > m; i--)
                {
                    temp = matrix[i, n];
                    for (int j = n; j < level; j++)
                    {
                        matrix[i, j] = matrix[i, j] - matrix[m, j] * (temp / matrix[m, n]);
                    }
                }
            }

            double value = 1;

            // Example: [[0,1],[1,0]] needs one swap, becomes the identity, and returns -1 times 1,
            // which is -1.
            for (int i = 0; i < level; i++)     //行列式值的计算
            {
                if (matrix[i, i] != 0)
                    value *= matrix[i, i];
                else
                    return 0;
            }
            return changeFlag * value;
        }
    }
}
