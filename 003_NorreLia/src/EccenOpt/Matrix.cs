/*
 * Provides a dense matrix of doubles with element access, arithmetic, determinants, inverses and
 * several linear solvers. Most operations build and return a new Matrix; Guass_Gordan, SetBC and
 * Substitute_Row change the instance, and Guass_Gordan also changes its argument. Determine, Minor
 * and Additional call one another to form cofactor-based inverses. LDUSkyLine chains three static
 * helpers: SkylineProfile packs each column's upper part into one array plus offsets pcol,
 * LDUDecomposition factors that array in place, and LDUFrwdBckSb solves for a force column.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EccenOpt
{
    public class Matrix
    {
        int rows = 0;
        int columns = 0;
        double[,] matrix;

        /// <summary>
        /// Leaves the backing array null with Rows and Columns at 0, so element access needs the
        /// sized constructor.
        /// </summary>
        public Matrix()
        {

        }
        public Matrix(int Rows, int Columns)
        {
            rows = Rows;
            columns = Columns;
            matrix = new double[rows, columns];
        }
        public int Rows
        {
            get { return rows; }
        }
        public int Columns
        {
            get { return columns; }
        }
        public double GetArray(int i, int j)
        {
            return matrix[i, j];
        }
        public void SetArray(int i, int j, double Value)
        {
            matrix[i, j] = Value;
        }
        /// <summary>
        /// Copies entry by entry, so later changes to the copy leave this matrix unchanged.
        /// </summary>
        public Matrix Result
        {
            get
            {
                Matrix M = new Matrix(rows, columns);
                for (int i = 0; i < rows; i++)
                {
                    for (int j = 0; j < columns; j++)
                    {
                        M.SetArray(i, j, matrix[i, j]);

                    }
                }
                return M;
            }
        }
        /// <summary>
        /// Uses only this matrix's shape, not its entries. For example, a 2×3 matrix gives
        /// [[1,0,0],[0,1,0]].
        /// </summary>
        public Matrix Identity()
        {
            Matrix I = new Matrix(rows, columns);
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < columns; j++)
                {
                    if (i == j)
                    {
                        I.SetArray(i, j, 1);
                    }
                }
            }
            return I;
        }
        /// <summary>
        /// Returns null rather than throwing when the shapes differ, so callers have to check the
        /// result.
        /// </summary>
        public Matrix Add(Matrix Other)
        {
            Matrix Add_Matrix = null;
            if (this.Rows == Other.Rows && this.Columns == Other.Columns)
            {
                Add_Matrix = new Matrix(rows, columns);
                for (int i = 0; i < this.Rows; i++)
                {
                    for (int j = 0; j < this.Columns; j++)
                    {
                        double Value = this.GetArray(i, j) + Other.GetArray(i, j);
                        Add_Matrix.SetArray(i, j, Value);

                    }

                }
            }
            return Add_Matrix;
        }
        /// <summary>
        /// The inner sum runs over this.Columns and reads row k of other, so other.Rows must be at
        /// least this.Columns. The result is this.Rows × other.Columns.
        /// </summary>
        public Matrix Multiply(Matrix other)
        {
            Matrix Result = new Matrix(this.Rows, other.columns);
            for (int i = 0; i < Result.Rows; i++)
            {
                for (int j = 0; j < Result.Columns; j++)
                {
                    double value = 0;
                    for (int k = 0; k < this.Columns; k++)
                    {
                        value = value + this.GetArray(i, k) * other.GetArray(k, j);
                    }
                    Result.SetArray(i, j, value);
                }
            }

            return Result;
        }
        public Matrix ScalarMultiply(double other)
        {
            Matrix Result = new Matrix(rows, columns);
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < columns; j++)
                {
                    Result.SetArray(i, j, other * this.GetArray(i, j));
                }
            }
            return Result;
        }
        public Matrix Transpose()
        {
            Matrix Transpose = new Matrix(this.Columns, this.Rows);
            for (int i = 0; i < this.Rows; i++)
            {
                for (int j = 0; j < this.Columns; j++)
                {
                    double value = this.GetArray(i, j);
                    Transpose.SetArray(j, i, value);

                }
            }
            return Transpose;
        }
        /// <summary>
        /// Adds the entries where i == j, up to the smaller dimension, so it also accepts
        /// non-square matrices.
        /// </summary>
        public double Trace()
        {
            double Trac_Result = 0;
            for (int i = 0; i < this.Rows; i++)
            {
                for (int j = 0; j < this.Columns; j++)
                {
                    if (i == j)
                    {
                        Trac_Result = Trac_Result + this.GetArray(i, j);
                    }
                }
            }
            return Trac_Result;
        }
        /// <summary>
        /// Copies this matrix and appends Array as a new last column, so Array needs at least Rows
        /// entries.
        /// </summary>
        public Matrix Augmentaion(double[] Array)
        {
            Matrix Augmented = new Matrix(this.Rows, this.Columns + 1);
            for (int i = 0; i < Augmented.Rows; i++)
            {
                for (int j = 0; j < Augmented.Columns; j++)
                {
                    if (j < Augmented.Columns - 1)
                    {
                        Augmented.SetArray(i, j, this.GetArray(i, j));
                    }
                    else
                    {
                        Augmented.SetArray(i, j, Array[i]);
                    }
                }
            }
            return Augmented;
        }
        /// <summary>
        /// Runs sweeps that start from an all-zero guess. Row j uses values already updated in the
        /// current sweep for k &lt; j and values from the previous sweep for k &gt; j. It stops
        /// when the largest absolute change falls below tol, or after itmax sweeps.
        /// </summary>
        public double[] Seidel(double[] B, double tol, int itmax)
        {
            Matrix Newly = this.Augmentaion(B);
            double[] newValues = new double[this.Rows];
            double[] oldValues = new double[this.Rows];
            double[] errorValues = new double[rows];
            errorValues = newValues;
            for (int i = 0; i < itmax; i++)
            {
                for (int j = 0; j < this.Rows; j++)
                {

                    double x_minus = 0;

                    for (int k = 0; k < j; k++)
                    {
                        double p = newValues[k];
                        double h = this.GetArray(j, k);
                        x_minus = x_minus + this.GetArray(j, k) * newValues[k];
                    }
                    for (int k = j + 1; k < this.Rows; k++)
                    {
                        double p = oldValues[k];
                        double h = this.GetArray(j, k);
                        x_minus = x_minus + this.GetArray(j, k) * oldValues[k];
                    }
                    if (this.GetArray(j, j) == 0)
                    {
                        break;
                    }
                    newValues[j] = ((-x_minus + B[j])) / (this.GetArray(j, j));
                }
                double Error = error(newValues, oldValues);
                // Stores a clone so that oldValues and newValues stay separate arrays. Sharing one
                // array would make the next sweep's change read as zero.
                double[] NEW = (double[])newValues.Clone();
                oldValues = NEW;
                if (Error < tol)
                {
                    break;
                }

            }
            return newValues;
        }

        /// <summary>
        /// Returns the largest absolute element-wise difference. On a length mismatch it returns
        /// -1, which is below any non-negative tol.
        /// </summary>
        private double error(double[] A, double[] B)
        {
            double value = 0;
            if (A.Length == B.Length)
            {
                double[] diff = new double[A.Length];
                for (int i = 0; i < A.Length; i++)
                {
                    diff[i] = Math.Abs(A[i] - B[i]);
                }
                value = diff.Max();
            }
            else
            {
                value = -1;
            }
            return value;
        }

        /// <summary>
        /// Cofactor expansion along the first row, which costs factorial time in n. A 1x1 matrix
        /// returns its single entry. Larger matrices lean on the explicit 2x2 base case.
        /// </summary>
        public double Determine()
        {
            double Det = 0;
            // The 3×3 and 4×4 branches write out the first-row expansion term by term, and each
            // recursion ends at the 2×2 formula. Example: [[1,2],[3,4]] gives 1·4 - 2·3 = -2.
            if (this.Rows == 2 && this.Columns == 2)
            {
                Det = this.GetArray(0, 0) * this.GetArray(1, 1) - this.GetArray(0, 1) * this.GetArray(1, 0);
            }
            else if (this.Rows == 3 && this.Columns == 3)
            {
                double a11 = this.GetArray(0, 0);
                double a12 = this.GetArray(0, 1);
                double a13 = this.GetArray(0, 2);
                Det = a11 * this.Minor(0, 0).Determine() - a12 * this.Minor(0, 1).Determine() + a13 * this.Minor(0, 2).Determine();

            }
            else if (this.Rows == 4 && this.Columns == 4)
            {
                double a11 = this.GetArray(0, 0);
                double a12 = this.GetArray(0, 1);
                double a13 = this.GetArray(0, 2);
                double a14 = this.GetArray(0, 3);
                Det = a11 * this.Minor(0, 0).Determine() - a12 * this.Minor(0, 1).Determine()+ a13 * this.Minor(0, 2).Determine() - a14 * this.Minor(0, 3).Determine();

            }
            else if (this.Rows == 1 && this.Columns == 1)
            {
                Det = this.GetArray(0, 0);
            }
            else
            {
                // The signs along row 0 alternate by column parity (+, -, +, ...). A 0×0 matrix
                // skips the loop and gives 0.
                Det = 0;
                for (int j = 0; j < this.Columns; j++)
                {
                    int parameter = 1;
                    if (j % 2 == 1)
                    {
                        parameter = -1;
                    }
                    double a = this.GetArray(0, j);
                    double b=this.Minor(0, j).Determine();
                    Det = Det + a * b * parameter;

                }
            }
            return Det;
        }

        /// <summary>
        /// Handles only 2×2 matrices and returns null for any other shape. It swaps the diagonal,
        /// negates the off-diagonal and divides by the determinant: [[1,2],[3,4]] (det -2) gives
        /// [[-2,1],[1.5,-0.5]]. A zero determinant yields infinities or NaN, not an exception.
        /// </summary>
        public Matrix InverseSmall()
        {
            Matrix Inverse = null;
            if (this.Rows == 2 && this.Columns == 2)
            {
                double Det = this.Determine();
                Inverse = new Matrix(2, 2);
                Inverse.SetArray(0, 0, this.GetArray(1, 1) / Det);
                Inverse.SetArray(0, 1, -this.GetArray(0, 1) / Det);
                Inverse.SetArray(1, 0, -this.GetArray(1, 0) / Det);
                Inverse.SetArray(1, 1, this.GetArray(0, 0) / Det);



            }

            return Inverse;
        }
        /// <summary>
        /// For a single column, only the row is removed and column is ignored, giving (Rows-1)×1.
        /// Otherwise, entries above or left of the removed row and column keep their indices, and
        /// the rest shift up or left by one. Example: removing row 1 and column 1 of a 3×3 moves
        /// (2,2) to (1,1).
        /// </summary>
        public Matrix Minor(int row, int column)
        {
            Matrix Small = null;
            if (this.Columns == 1)
            {
                Small = new Matrix(this.Rows - 1, 1);
                for (int i = 0; i < this.Rows; i++)
                {
                    double value = this.GetArray(i, 0);
                    if (i < row)
                    {
                        Small.SetArray(i, 0, value);
                    }
                    else if (i > row)
                    {
                        Small.SetArray(i - 1, 0, value);
                    }
                }
            }

            else
            {
                Small = new Matrix(this.Rows - 1, this.Columns - 1);
                for (int i = 0; i < this.Rows; i++)
                {
                    for (int j = 0; j < this.Columns; j++)
                    {
                        if (i != row && j != column)
                        {
                            double value = this.GetArray(i, j);
                            if (i < row)
                            {
                                if (j < column)
                                {
                                    Small.SetArray(i, j, value);
                                }
                                else
                                {
                                    Small.SetArray(i, j - 1, value);
                                }
                            }
                            else
                            {
                                if (j < column)
                                {
                                    Small.SetArray(i - 1, j, value);
                                }
                                else
                                {
                                    Small.SetArray(i - 1, j - 1, value);
                                }
                            }
                        }
                    }
                }
            }
            return Small;
        }
        /// <summary>
        /// Each entry is (-1)^(i+j) times the determinant of the matching minor. The result is
        /// transposed, which gives the adjugate that Inverse scales.
        /// </summary>
        public Matrix Additional()
        {
            Matrix Additional = new Matrix(this.Rows, this.Columns);
            for (int i = 0; i < this.Rows; i++)
            {
                for (int j = 0; j < this.Columns; j++)
                {
                    int parameter = 1;
                    if ((i + j) % 2 == 1)
                    {
                        parameter = -1;
                    }
                    double Value = this.Minor(i, j).Determine();
                    Additional.SetArray(i, j, Value * parameter);
                }
            }
            Matrix Additional_Transpose = Additional.Transpose();
            return Additional_Transpose;
        }
        public Matrix Inverse()
        {
            // A zero determinant makes 1.0/Det infinite, so the entries become infinite or NaN
            // instead of raising an exception.
            double Det = this.Determine();
            Matrix Inverse = this.Additional().ScalarMultiply(1.0 / Det);
            return Inverse;
        }
        /// <summary>
        /// Rounds each entry to three decimals, separates entries with two spaces and ends each row
        /// with a newline. ToString returns this text.
        /// </summary>
        public string Show()
        {
            string information = "";
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < columns; j++)
                {
                    information = information + Math.Round(this.GetArray(i, j), 3) + "  ";
                }
                information = information + "\n";
            }
            return information;
        }
        public Matrix Row(int m)
        {
            Matrix Row = new Matrix(1, Columns);
            for (int j = 0; j < this.Columns; j++)
            {
                Row.SetArray(0, j, this.GetArray(m, j));
            }
            return Row;
        }
        public Matrix Column(int m)
        {
            Matrix Column = new Matrix(Rows, 1);
            for (int j = 0; j < this.Rows; j++)
            {
                Column.SetArray(j, 0, this.GetArray(j, m));
            }
            return Column;
        }
        /// <summary>
        /// Copies row 0 of row into row rowNumber of this matrix, so row needs at least Columns
        /// entries.
        /// </summary>
        public void Substitute_Row(int rowNumber, Matrix row)
        {
            for (int j = 0; j < this.Columns; j++)
            {
                this.SetArray(rowNumber, j, row.GetArray(0, j));
            }
        }

        /// <summary>
        /// Solves this·C = B by forward elimination and back substitution, with no row swapping. It
        /// overwrites both this matrix and B. Example: [[2,1],[4,3]] with B = [3,7] gives a
        /// multiplier of 2, reduces (1,1) to 1 and B[1] to 1, then returns C = [1,1].
        /// </summary>
        public Matrix Guass_Gordan(Matrix B)
        {
            Matrix C = new Matrix(this.Rows, 1);
            for (int j = 0; j < this.Rows - 1; j++)
            {
                for (int i = j + 1; i < this.Rows; i++)
                {
                    // Divides by the pivot (j, j), which must be nonzero; a zero pivot gives
                    // infinities or NaN.
                    double Value = this.GetArray(i, j) / this.GetArray(j, j);
                    for (int k = j + 1; k < this.Columns; k++)
                    {
                        double Num = this.GetArray(i, k) - Value * this.GetArray(j, k);
                        this.SetArray(i, k, Num);
                    }
                    // The eliminated entry stores the multiplier instead of zero. Back
                    // substitution reads only columns j > k, so the stored multipliers do not
                    // affect C.
                    this.SetArray(i, j, Value);
                    B.SetArray(i, 0, B.GetArray(i, 0) - Value * B.GetArray(j, 0));

                }
            }
            double Value_Middle = B.GetArray(this.Rows - 1, 0) / this.GetArray(Rows - 1, Columns - 1);
            C.SetArray(this.Rows - 1, 0, Value_Middle);
            for (int k = this.Rows - 2; k >= 0; k--)
            {
                double Num = B.GetArray(k, 0);
                for (int j = k + 1; j < this.Rows; j++)
                {
                    Num -= this.GetArray(k, j) * C.GetArray(j, 0);
                }
                C.SetArray(k, 0, Num / this.GetArray(k, k));
            }
            return C;
        }

        public override string ToString()
        {
            return this.Show();
        }
        /// <summary>
        /// Adds Scale to the entry at (m, n) alone; the frame passes a support's diagonal, so the
        /// large value pins that freedom.
        /// </summary>
        public void SetBC(int m, int n, double Scale)
        {
            // Scanning every entry means an (m, n) outside the bounds changes nothing instead of
            // throwing.
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < columns; j++)
                {
                    if (i == m && j == n)
                    {
                        double v = GetArray(i, j);
                        SetArray(i, j, v + Scale);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a copy in which entries with |x| &lt; 1e-6 become 0; for example, 3e-7 becomes 0
        /// while 2e-6 stays. This matrix is unchanged.
        /// </summary>
        public Matrix Refresh()
        {
            Matrix NewMatrix = new Matrix(this.Rows, this.Columns);
            for (int i = 0; i < this.rows; i++)
            {
                for (int j = 0; j < this.Columns; j++)
                {
                    if (Math.Abs((this.GetArray(i, j))) < (1e-6))
                    {
                        NewMatrix.SetArray(i, j, 0);
                    }
                    else
                    {
                        NewMatrix.SetArray(i, j, this.GetArray(i, j));
                    }
                }
            }
            return NewMatrix;
        }
        /// <summary>
        /// Returns null unless the matrix has exactly one column; otherwise it returns a new array.
        /// </summary>
        public double[] ToArray()
        {
            double[] Result = null;
            if (this.Columns == 1)
            {
                Result = new double[this.Rows];
                for (int i = 0; i < this.Rows; i++)
                {
                    Result[i] = this.GetArray(i, 0);
                }
            }
            return Result;
        }

        /// <summary>
        /// Column j occupies A[pcol[j]] to A[pcol[j+1]-1], with the top stored row first and the
        /// diagonal last. Entry (i, j) is therefore at A[i + pcol[j+1]-j-1], and pcol needs neq+1
        /// entries. Only the upper triangle is stored, so the factors are UᵀDU with a unit upper U.
        /// A is overwritten and the same array is returned.
        /// </summary>
        public static double[] LDUDecomposition(double[] A, int[] pcol, int neq)
        {


            double[] temp = new double[neq];
            for (int j = 1; j < neq; j++)
            {
                // ffirst is column j's topmost stored row, and mc converts a row index into an
                // index of A for that column.
                int ffirst = j - (pcol[j + 1] - pcol[j]) + 1;
                int mc = pcol[j + 1] - j - 1;
                for (int i = ffirst; i < j; i++)
                    temp[i] = A[i + mc] / A[pcol[i + 1] - 1];
                for (int k = j; k < neq; k++)
                {
                    int fi = k - (pcol[k + 1] - pcol[k]) + 1;
                    int m = pcol[k + 1] - k - 1;
                    double dots = 0.0;
                    for (int kk = Math.Max(ffirst, fi); kk < j; kk++)
                        dots += A[kk + m] * temp[kk];
                    // When k == j this reduces the diagonal to d_j; when k > j it reduces entry
                    // (j, k). If row j lies above column k's skyline, the dots range is empty and
                    // the entry is left unchanged.
                    A[j + m] -= dots;
                }
            }
            // Divides each off-diagonal entry by its row's diagonal, leaving U above the diagonal
            // and D on it. Example: A = [4,1,5,2,6] with pcol = [0,1,3,5] becomes [4, 0.25, 4.75,
            // ≈0.421, ≈5.158].
            for (int i = 0; i < neq; i++)
            {
                int fi = i - (pcol[i + 1] - pcol[i]) + 1;
                int ma = pcol[i + 1] - i - 1;
                for (int j = fi; j < i; j++)
                {
                    A[j + ma] /= A[pcol[j + 1] - 1];
                }
            }
            return A;
        }


        /// <summary>
        /// Reads the array as factored by LDUDecomposition. It overwrites x with the solution and
        /// returns the same array.
        /// </summary>
        public static double[] LDUFrwdBckSb(double[] A, int[] pcol, double[] x, int neq)
        {

            // The forward pass solves Uᵀy = x, using the stored entries of column i as row i of
            // Uᵀ.
            for (int i = 1; i < neq; i++)
            {
                int kk = i - (pcol[i + 1] - pcol[i]) + 1;
                int mlk = pcol[i + 1] - i - 1;
                for (int j = kk; j < i; j++)
                    x[i] -= A[j + mlk] * x[j];
            }
            // The backward pass divides by d_i, then subtracts U(i,j)·x[j] for each later column j
            // whose skyline reaches row i. Because it checks every j > i, this pass is quadratic
            // in neq.
            for (int i = neq - 1; i >= 0; i--)
            {
                x[i] /= A[pcol[i + 1] - 1];
                for (int j = i + 1; j < neq; j++)
                {
                    int ff = j - (pcol[j + 1] - pcol[j]) + 1;
                    if (i >= ff)
                    {
                        int mk = pcol[j + 1] - j - 1;
                        x[i] -= A[i + mk] * x[j];
                    }
                }
            }
            return x;
        }

        /// <summary>
        /// Walks each column from row 0 down to the diagonal, reading only the upper triangle.
        /// Recording starts at the first entry that is nonzero after rounding to four decimals.
        /// From there every entry down to the diagonal, zeros included, is appended to A without
        /// rounding. Callers pass false for beshmar.
        /// </summary>
        public static int[] SkylineProfile(Matrix Coeff, out double[] A, bool beshmar)
        {
            int[] pcol = new int[Coeff.Rows + 1];
            int[] pdiag = new int[Coeff.Rows + 1];
            PairRecord diag = new PairRecord();
            PairRecord Mohavi = new PairRecord();
            Matrix Nasir = Coeff;
            List<double> bala = new List<double>();
            for (int j = 0; j < Coeff.Rows; j++)
            {
                int n = 0;
                for (int i = 0; i < Coeff.Rows; i++)  //عمود
                {
                    if (Math.Round(Nasir.GetArray(i, j), 4) != 0 && n == 0)
                    {
                        diag.Add(j, n);
                        beshmar = true;
                    }
                    if (beshmar)
                    {
                        double maleki = Coeff.GetArray(i, j);
                        bala.Add(maleki);
                        n++;
                    }
                    if (j == i)
                    {
                        // Records n - 1 for column j, the number of entries kept above its
                        // diagonal.
                        Mohavi.Add(j, n - 1);
                        beshmar = false;
                        break;
                    }

                }
            }
            int[] Number_Zero_Diagonal = new int[Mohavi.Result.Count];
            for (int i = 0; i < Coeff.Rows; i++)
            {
                Number_Zero_Diagonal[i] = Mohavi.Result.Values.ToArray()[i];
            }

            // pdiag[i] ends as the index in A of column i's diagonal. Column 0 never has entries
            // above its diagonal, so the continue leaves pdiag[0] = 0, and c stays one below the
            // running count of stored entries.
            int c = 0;
            for (int i = 0; i < Coeff.Rows; i++)
            {
                if (Number_Zero_Diagonal[i] == 0 & i != 0) { c = c + 1; }
                else if (Number_Zero_Diagonal[i] == 0 & i == 0) { continue; }
                else { c = c + Number_Zero_Diagonal[i] + 1; }
                pdiag[i] = c;
            }
                // pcol[i] steps back from the diagonal by the number of entries above it.
                // pcol[Rows] is one past the last diagonal, which is the length of A. Example:
                // [[4,1,0],[1,5,2],[0,2,6]] gives A = [4,1,5,2,6], pdiag = [0,2,4] and pcol =
                // [0,1,3,5].
                for (int i = 0; i< Coeff.Rows; i ++)
            {
                if (Number_Zero_Diagonal[i] == 0 & i != 0) { pcol[i] = pdiag[i]; }
                else if (Number_Zero_Diagonal[i] == 0 & i == 0) { pcol[i] = pdiag[i]; }
                else { pcol[i] = pdiag[i] - Number_Zero_Diagonal[i]; }
            }
            pcol[pcol.Length - 1] = pdiag[pdiag.Length - 2] + 1;
            A = bala.ToArray();
            return pcol;
        }
        /// <summary>
        /// Solves the symmetric system that this matrix's upper triangle defines, for a
        /// single-column Forces. ToArray supplies a new array, so Forces itself is unchanged.
        /// Example: the 3×3 above with forces [1,1,1] gives ≈[0.2245, 0.1020, 0.1327].
        /// </summary>
        public Matrix LDUSkyLine(Matrix Forces)
        {
            double[] A;
            int[] pcol = SkylineProfile(this, out A, false);
            double[] Dec = LDUDecomposition(A, pcol, this.Rows);
            double[] Dis = LDUFrwdBckSb(Dec, pcol, Forces.ToArray(), this.Rows);
            Matrix Result = new Matrix(Dis.Length, 1);
            for (int i = 0; i < Dis.Length; i++)
            {
                Result.SetArray(i, 0, Dis[i]);
            }

            return Result;
        }
    }
}
