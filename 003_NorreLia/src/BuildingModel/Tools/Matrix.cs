/*
 * Matrix is a dense matrix of doubles stored in a 2D array together with its row and column
 * counts. It can be created with a given size or built from a vector as a diagonal, column or row
 * matrix. It supports multiplication, transposition and solving a square linear system by Gaussian
 * elimination with back substitution. The solver overwrites both this matrix and the right-hand
 * side B, so callers must pass copies when they need the originals afterwards.
 */
using System.Runtime.CompilerServices;

namespace BuildingModel.Tools
{
    public class Matrix
    {

        #region Fields...

        private int _rows;
        private int _columns;
        private double[,] _matrix;

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)] public Matrix(int rows, int columns)
        {
            _rows = rows;
            _columns = columns;
            _matrix = new double[rows, columns];
        }

        public enum eMatrixType
        {
            Diagonal = 0,
            Column = 1,
            Row = 2,
        }

        /// <summary>
        /// An enum value outside the three cases leaves the array null and both counts at zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public Matrix(double[] values, eMatrixType type)
        {
            if (type == eMatrixType.Diagonal)
            {
                _rows = _columns = values.Length;
                _matrix = new double[_rows, _columns];
                for (int i = 0; i < _rows; i++)
                {
                    _matrix[i, i] = values[i];
                }
            }
            else if (type == eMatrixType.Column)
            {
                _rows = values.Length;
                _columns = 1;
                _matrix = new double[_rows, _columns];
                for (int i = 0; i < values.Length; i++)
                {
                    _matrix[i, 0] = values[i];
                }
            }
            else if (type == eMatrixType.Row)
            {
                _rows = 1;
                _columns = values.Length;
                _matrix = new double[_rows, _columns];
                for (int i = 0; i < _columns; i++)
                {
                    _matrix[0, i] = values[i];
                }

            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public double[,] GetMatrix()
        {
            // This returns the backing array itself, so writes through it change the matrix.
            return _matrix;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public double GetArray(int row, int col)
        {
            return _matrix[row, col];
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public void SetArray(int row, int col, double val)
        {
            _matrix[row, col] = val;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public Matrix Multiply(Matrix other)
        {
            // The result is this.rows × other.columns; this.columns must equal other.rows, because
            // the inner loop indexes other's rows up to this.columns.
            var result = new Matrix(_rows, other._columns);
            for (int i = 0; i < _rows; i++)
            {
                for (int j = 0; j < other._columns; j++)
                {
                    var sum = 0.0;
                    for (int k = 0; k < _columns; k++)
                    {
                        sum += _matrix[i, k] * other._matrix[k, j];
                    }
                    result.SetArray(i, j, sum);
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public static Matrix operator *(Matrix leftt, Matrix right) => leftt.Multiply(right);

        [MethodImpl(MethodImplOptions.NoInlining)] public Matrix Transpose()
        {
            var result = new Matrix(_columns, _rows);
            for (int i = 0; i < _rows; i++)
            {
                for (int j = 0; j < _columns; j++)
                {
                    result.SetArray(j, i, _matrix[i, j]);
                }
            }
            return result;
        }

        /// <summary>
        /// This solves this·x = B for a square matrix and a column B, without pivoting, so a zero
        /// pivot produces infinities or NaN instead of an exception. Example: A=[[2,1],[4,3]],
        /// B=[3,7]; the ratio is 2, so row 1 becomes [.,1] and B1 becomes 1, giving x1=1 and
        /// x0=(3-1)/2=1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public Matrix Guass_Gordan(Matrix B)
        {
            Matrix Ans = new Matrix(_rows, 1);
            for (int i = 0; i < _rows - 1; i++)
            {
                for (int k = i + 1; k < _rows; k++)
                {
                    double ratio = GetArray(k, i) / GetArray(i, i);
                    for (int j = i + 1; j < _columns; j++)
                    {
                        double temp = GetArray(k, j) - ratio * GetArray(i, j);
                        this.SetArray(k, j, temp);
                    }
                    // The multiplier is stored below the diagonal; back substitution reads only
                    // entries right of the diagonal, so the stored multipliers do not affect the
                    // answer.
                    this.SetArray(k, i, ratio);
                    B.SetArray(k, 0, B.GetArray(k, 0) - ratio * B.GetArray(i, 0));
                }
            }
            // The last unknown comes straight from the reduced last row; reading column _columns-1
            // assumes the matrix is square.
            double temp2 = B.GetArray(_rows - 1, 0) / GetArray(_rows - 1, _columns - 1);
            Ans.SetArray(_rows - 1, 0, temp2);

            for (int i = _rows - 2; i >= 0; i--)
            {
                var TxT = B.GetArray(i, 0);
                for (int j = i + 1; j < _rows; j++)
                {
                    TxT -= GetArray(i, j) * Ans.GetArray(j, 0);
                }
                Ans.SetArray(i, 0, TxT / GetArray(i, i));
            }

            return Ans;
        }


    }
}
