using System;
using System.Linq;

namespace AutoCal
{
    /// <summary>
    /// Rows and Columns are stored apart from Data. Nothing keeps them in step if Data is replaced
    /// through its setter.
    /// </summary>
    class CMatrix
        {
                                           //As supported in other programming languages. An m x n array could be used instead
                                           //But allows storing of additional data if needed,as well as providing cleaner
                                           //representation of data.((Though at the moment matrix arithmetic is still not 
                                           // versatile enough!)).
                                           
        double [,] m_dData;
        int m_iRows, m_iColumns;

        public double [,] Data
            {
            get                                       { return m_dData;}
            set                                       {m_dData=value;}
            }

        public int Rows
            {
            get                                       {return m_iRows; }
            set                                       {m_iRows=value; }
            }

        public int Columns
            {
            get                                     { return m_iColumns; }
            set                                      {m_iColumns=value; }
            }
            /* Class contructors*/
        public CMatrix(double [,] A)
            {
            // Copies element by element, so the new matrix does not share its array with A.
            Rows = A.GetLength(0);
            Columns = A.GetLength(1);
            Data = new double[Rows, Columns];

            for (int i = 0; i < Rows; i++)
                for (int j = 0; j < Columns; j++)
                    Data[i, j] = A[i, j];
            }

        public CMatrix(int iRows,int iCols)
            {
            Rows = iRows;
            Columns = iCols;
            Data = new double[Rows, Columns];
            }

        /*Elementary row operations for matrix inversion by Gaussian elimination*/

        /*Switch two rows of a matrix*/
        public static CMatrix ERO_Switch(CMatrix A, int a, int b)
            {
            double temp;

            if (a < A.Rows && a >= 0 && b < A.Rows && b >= 0)
                {
                try
                    {
                    for (int j = 0; j < A.Columns; j++)
                        {
                        temp = A.Data[a, j];
                        A.Data[a, j] = A.Data[b, j];
                        A.Data[b, j] = temp;
                        }
                    }
                catch
                    {
                    throw;
                    }
                }
            else
                throw new IndexOutOfRangeException("The matrix does not contain a matching row " +
                                                   "for at least one of the indexes specified");

            return A;
            }

        /*Multiply a row by a scalar*/
        public static CMatrix ERO_Multiply(CMatrix A, int a, double d)
            {

            if (a < A.Rows && a >= 0)
                {
                try
                    {
                    for (int j = 0; j < A.Columns; j++)
                        {
                        A.Data[a, j] *= d;
                        }
                    }
                catch
                    {
                    throw;
                    }
                }
            else
                throw new IndexOutOfRangeException("The matrix does not contain a row with index " + a.ToString());

            return A;
            }

        /*Add a scalar multiple of a row to another row*/
        public static CMatrix ERO_AddRow(CMatrix A, int a, int b, double d)
            {
            if (a >= 0 && a < A.Rows && b >= 0 && b < A.Rows)
                {
                try
                    {
                    for (int i = 0; i < A.Columns; i++)
                        {
                        A.Data[a, i] += d * A.Data[b, i];
                        }
                    }
                catch { throw; }
                }
            else
                throw new IndexOutOfRangeException("The matrix does not contain a matching row " +
                                                   "for at least one of the indexes specified");

            return A;
            }

        /*Perform Gauss Jordan elimination on a matrix */
        public static CMatrix GaussJordan(CMatrix A)
            {
            double max;                                                 //Maximimum value stored in a column
            int col;                                                    //Column location of max.

            int iDiag = 0;                                              //Allow diagonal elements to be skipped.

            try
                {
                for (int i = 0; iDiag < A.Rows && i < A.Columns; i++)
                    {
                    max = 0;
                    col = i;


                    for (int j = iDiag; j < A.Rows; j++)             //Find the maximum
                        {
                        // Partial pivoting: the entry with the largest magnitude becomes the
                        // pivot, which keeps the multipliers at or below 1 in size. For example, a
                        // column of (0.001, 5) picks 5.
                        if (Math.Abs(A.Data[j, i]) > Math.Abs(max))  //Find absolute max to avoid dividing by this later.
                            {
                            max = A.Data[j, i];
                            col = j;
                            }
                        }

                    if (max != 0)                                    //We can eliminate this whole column!
                        {
                        // The pivot goes to row iDiag, the pivot row used afterwards; after a
                        // skipped column that row lies above row i.
                        if (col != iDiag)                          //Switch such that max is at Data[iDiag,i]
                            {
                            CMatrix.ERO_Switch(A, col, iDiag);
                            }
                        iDiag++;                                         //Diagonal goes down one now.
                        
                        // j is the row now holding the pivot, A.Data[j, i] = max, the divisor of
                        // the eliminations below.
                        int j=iDiag-1;

                       
                            for (int k = 0; k < j; k++)                  //Eliminate vertically upwards. This gives reduced row echelon form
                                {
                                CMatrix.ERO_AddRow(A, k, j, (-A.Data[k, i] / A.Data[j, i]));
                                }

                       
                            // After both passes, every other entry in column i is exactly 0,
                            // because each row has the pivot multiple that cancels it added to it.
                            for (int k = j+1; k < A.Rows; k++)           //Eliminate vertically downwards.  
                                {
                                CMatrix.ERO_AddRow(A, k, j, (-A.Data[k, i] / A.Data[j, i]));
                                }

                        
                        // Scaling is done last. Doing it first would give the same result, but
                        // here the multipliers above are computed against the unscaled pivot.
                        CMatrix.ERO_Multiply(A, j, 1.0 / A.Data[j, i]);  //Multiply new row by its inverse to obtain 1 from all coeffs. along diagonal.
                        }
                    }
                }
            catch
                { throw; }

            return A;
            }

        /*Method returns transpose of a matrix. Does NOT change A!! */
        public static CMatrix Transpose(CMatrix A)
            {
            double[,] T = new double[A.Columns, A.Rows];

            for (int i = 0; i < A.Rows ; i++)
                {
                for (int j = 0; j < A.Columns; j++)
                    {
                    T[j, i] = A.Data[i, j];
                    }
                }

            return new CMatrix(T);
            }


        /* This method inverts a matrix by using a combination of gaussian elimination
         * and row-echelon reduction. It doesn't change the initial matrix provided */
        public static CMatrix Invert(CMatrix A)
            {
            A = new CMatrix(A.Data);

            double[,] In = new double[A.Rows, A.Columns];

            for (int i = 0; i < A.Rows; i++)                            //Create I to augment A, To perform row operations on.
            {
                In[i, i] = 1.0;
            }

            CMatrix I = new CMatrix(In);                                                

            double max;                                                 
            int col;                                                   

            int iDiag = 0;                                              
                                                                        
            /*Standard Gauss-Jordan elimination, performed on a single matrix, but the same row operations 
             * are being performed on I, to gain the required square augmented matrix. The goal is to have
             * some square matrix on the left augmented into an identity matrix on the right, at which point
             * the left matrix's inverse is found on the right. */

            try
                {
                for (int i = 0; iDiag < A.Rows; i++)
                    {
                    max = 0;
                    col = i;


                    for (int j = iDiag; j < A.Rows; j++)             //Find the maximum
                        {
                        if (Math.Abs(A.Data[j, i]) > Math.Abs(max))  //Find absolute max to avoid dividing by this later.
                            {                                        // If this is a zero row, it'll skip the IF statements.
                            max = A.Data[j, i];
                            col = j;
                            }
                        }

                    if (max != 0)                                    //We can eliminate this whole column!
                        {
                        if (col != iDiag)                          //Switch such that max is at Data[iDiag,i]
                            {
                            CMatrix.ERO_Switch(A, col, iDiag);
                            CMatrix.ERO_Switch(I, col, iDiag);
                            }
                        iDiag++;                                         //Diagonal goes down one now.   

                        int j = iDiag-1;
                        double multiple;


                        for (int k = 0; k < j; k++)                    //Eliminate upwards
                            {
                            // The multiplier is computed once and reused for both matrices. A is
                            // changed by the first AddRow call, so recomputing it afterwards would
                            // give 0.
                            multiple = -A.Data[k, i] / A.Data[j, i];         //LHS matrix operation
                            CMatrix.ERO_AddRow(A, k, j, multiple);           //RHS operation scale by same amount.
                            CMatrix.ERO_AddRow(I, k, j, multiple);
                            }

                        for (int k = j+1; k < A.Rows; k++)               //Eliminate downwards.
                            {
                            multiple = -A.Data[k, i] / A.Data[j, i];

                            CMatrix.ERO_AddRow(A, k, j, multiple);
                            CMatrix.ERO_AddRow(I, k, j, multiple);
                            }
                         // For example, a pivot of 4 gives a multiple of 0.25, which turns the
                         // diagonal of A into 1 and scales I's row to match.
                         multiple = 1.0 / A.Data[j, i];

                         CMatrix.ERO_Multiply(A, j, multiple);           //Perform multiplication on both matrices.
                         CMatrix.ERO_Multiply(I, j, multiple);
                        }
                    }
                }
            catch
                { throw; }

            return I;
            }

        /// <summary>
        /// Each row starts with a newline, so the string begins with "\n". Each value is followed
        /// by a tab, and ToString uses the current culture.
        /// </summary>
        public static string ShowMatrix(CMatrix A)                          //Method to print a matrix to a string in exact numers, for debugging.
            {
            string sData = "";

            for (int i = 0; i < A.Rows; i++)   //Print A
                {
                sData += "\n";
                for (int j = 0; j < A.Columns; j++)
                    sData += A.Data[i, j].ToString() + "\t";
                }

            return sData;
            }

        /* Operator overload method for matrix addition, to allow syntax like
         * A+B to return a new matrix of same size as the originals */
        public static CMatrix operator +(CMatrix A, CMatrix B)
            {
            // C is allocated before the size check and is thrown away if the sizes differ.
            CMatrix C = new CMatrix(A.Rows, A.Columns);

            if (A.Rows == B.Rows && A.Columns == B.Columns)
                {
                try
                    {
                    for (int i = 0; i < A.Rows; i++)
                        for (int j = 0; j < A.Columns; j++)
                            C.Data[i, j] = A.Data[i, j] + B.Data[i, j];
                    }
                catch { throw; }
                }
            else
                throw new InvalidOperationException("Operator \"+\" can only be applied to matrices with equal size");

            return C;
            }

        /* Operator overload method for matrix subtraction to allow A-B syntax to return
         * a new matrix of size of A and B. */
        public static CMatrix operator -(CMatrix A, CMatrix B)
            {
            CMatrix C = new CMatrix(A.Rows, A.Columns);

            // Non-short-circuit &. Both comparisons are evaluated, and the result is the same as
            // &&.
            if (A.Rows == B.Rows & A.Columns == B.Columns)
                {
                try
                    {
                    for (int i = 0; i < A.Rows; i++)
                        for (int j = 0; j < A.Columns; j++)
                            C.Data[i, j] = A.Data[i, j] - B.Data[i, j];
                    }
                catch { throw; }
                }
            else
                throw new InvalidOperationException("Operator \"-\" can only be applied to matrices with equal size");

            return C;
            }

        /* Operator overload method for matrix multiplication between two 
         * matrices. A=axb, B=bxc, A*B=axc */
        public static CMatrix operator *(CMatrix A, CMatrix B)
            {
            // A.Columns must equal B.Rows. A 2x3 matrix times a 3x4 matrix gives 2x4. C starts at
            // zero, which the += accumulation depends on.
            CMatrix C = new CMatrix(A.Rows, B.Columns);

            if (A.Columns == B.Rows)
                {
                try
                    {
                    for (int ia = 0; ia < A.Rows; ia++)
                        for (int jb = 0; jb < B.Columns; jb++)
                            for (int ib = 0; ib < A.Columns; ib++)
                                C.Data[ia, jb] += A.Data[ia, ib] *
                                                  B.Data[ib, jb];
                    }
                catch { throw; }
                }
            else
                throw new InvalidOperationException("Operator \"*\" can only be applied to matrices with sizes of the form axb and bxc");

            return C;
            }
        }
}
