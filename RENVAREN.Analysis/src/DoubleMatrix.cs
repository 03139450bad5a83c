using System;
using System.IO;

namespace RENVAREN.Analysis
{
    /// <summary>
    /// A matrix of double precision numbers.
    /// </summary>
    public class DoubleMatrix
    {
        // Private fields
        private double[,] mData;
        private int mRows;
        private int mColumns;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:DoubleMatrix"/> class.
        /// The values are set to zero.
        /// </summary>
        /// <param name="rows">The rows.</param>
        /// <param name="columns">The columns.</param>
        public DoubleMatrix( int rows, int columns )
        {
            // Elements start at 0.0; the dimensions are not checked.
            mRows = rows;
            mColumns = columns;
            mData = new double[mRows, mColumns];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:DoubleMatrix"/> class.
        /// </summary>
        /// <param name="rows">The rows.</param>
        /// <param name="columns">The columns.</param>
        /// <param name="value">The value.</param>
        public DoubleMatrix( int rows, int columns, double value )
        {
            mRows = rows;
            mColumns = columns;
            mData = new double[mRows, mColumns];
            for ( int i = 0; i < mRows; i++ )
                for ( int j = 0; j < mColumns; j++ )
                    mData[i, j] = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:DoubleMatrix"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public DoubleMatrix( double[,] value )
        {
            mRows = value.GetLength(0);
            mColumns = value.GetLength(1);
            // The array is cloned, so the caller's array is not aliased.
            mData = (double[,]) value.Clone();
        }

        /// <summary>
        /// Gets the array.
        /// </summary>
        public double[,] Array
        {
            // This returns the live backing array; it is replaced by DeleteRow, DeleteColumn and
            // Invert, so a reference held from before those calls goes stale.
            get { return mData; }
        }

        /// <summary>
        /// Gets the number of rows in the matrix.
        /// </summary>
        public int Rows
        {
            get { return mRows; }
        }

        /// <summary>
        /// Gets the number of columns in the matrix.
        /// </summary>
        public int Columns
        {
            get { return mColumns; }
        }

        /// <summary>
        /// Gets or sets the element of the matrix at the given position.
        /// </summary>
        /// <value></value>
        public double this[int i, int j]
        {
            get { return mData[i, j]; }
            set { mData[i, j] = value; }
        }

        /// <summary>
        /// Sets the matrix to an identity matrix if the matrix is square.
        /// </summary>
        public void SetIdentity()
        {
            if ( mRows != mColumns )
                throw new InvalidOperationException("Cannot set a non-square matrix to an identity matrix");

            // The inner loop bound uses mRows, which is valid only because the squareness check
            // above has passed.
            for ( int i = 0; i < mRows; i++ )
                for ( int j = 0; j < mRows; j++ )
                    mData[i, j] = ( i == j ) ? 1.0 : 0.0;
        }

        /// <summary>
        /// Multiplies two double matrices.
        /// </summary>
        /// <param name="a">The first DoubleMatrix.</param>
        /// <param name="b">The second DoubleMatrix.</param>
        /// <returns></returns>
        public static DoubleMatrix operator*( DoubleMatrix a, DoubleMatrix b )
        {
            // The result is a.Rows by b.Columns; for example, 2x3 times 3x4 gives 2x4.
            if ( a.mColumns != b.mRows )
                throw new ArgumentException("For multiplication, columns of first must equal rows of second matrix");

            int i, j, k;
            DoubleMatrix retVal = new DoubleMatrix(a.mRows, b.mColumns);

            for ( j = 0; j < b.mColumns; j++ )
                for ( i = 0; i < a.mRows; i++ )
                {
                    double sum = 0; // Reset sum to zero
                    for ( k = 0; k < a.mColumns; k++ ) sum += a[i, k]*b[k, j];
                    retVal[i, j] = sum;
                }

            return retVal;
        }

        /// <summary>
        /// Multiplies a double matrix by a double.
        /// </summary>
        /// <param name="a">The DoubleMatrix.</param>
        /// <param name="d">The double.</param>
        /// <returns></returns>
        /// <remarks>This function is here just for speed purposes; it 
        /// could be done with the above function, but needs to
        /// use a double for that.</remarks>
        public static DoubleMatrix operator*( DoubleMatrix a, double d )
        {
            int i, j;
            DoubleMatrix retVal = new DoubleMatrix(a.mRows, a.mColumns);

            for ( i = 0; i < a.mRows; i++ )
                for ( j = 0; j < a.mColumns; j++ ) retVal[i, j] = a[i, j]*d;

            return retVal;
        }

        /// <summary>
        /// Multiplies a double matrix by a double.
        /// </summary>
        /// <param name="d">The double.</param>
        /// <param name="a">The DoubleMatrix.</param>
        /// <returns></returns>
        public static DoubleMatrix operator*( double d, DoubleMatrix a )
        {
            return a*d;
        }

        /// <summary>
        /// Adds two double matrices.
        /// </summary>
        /// <param name="a">The DoubleMatrix.</param>
        /// <param name="b">The DoubleMatrix.</param>
        /// <returns></returns>
        public static DoubleMatrix operator+( DoubleMatrix a, DoubleMatrix b )
        {
            if ( a.mColumns != b.mColumns || a.mRows != b.mRows )
                throw new ArgumentException("For addition, both matrices must be the same size");

            int i, j;
            DoubleMatrix retVal = new DoubleMatrix(a.mRows, a.mColumns);

            for ( i = 0; i < a.mRows; i++ )
                for ( j = 0; j < a.mColumns; j++ ) retVal[i, j] = a[i, j] + b[i, j];

            return retVal;
        }

        /// <summary>
        /// Subtracts two double matrices.
        /// </summary>
        /// <param name="a">The DoubleMatrix.</param>
        /// <param name="b">The DoubleMatrix.</param>
        /// <returns></returns>
        public static DoubleMatrix operator-( DoubleMatrix a, DoubleMatrix b )
        {
            if ( a.mColumns != b.mColumns || a.mRows != b.mRows )
                throw new ArgumentException("For subtraction, both matrices must be the same size");

            int i, j;
            DoubleMatrix retVal = new DoubleMatrix(a.mRows, a.mColumns);

            for ( i = 0; i < a.mRows; i++ )
                for ( j = 0; j < a.mColumns; j++ ) retVal[i, j] = a[i, j] - b[i, j];

            return retVal;
        }

        /// <summary>
        /// Gets the copy of the matrix.
        /// </summary>
        /// <returns></returns>
        public DoubleMatrix Clone()
        {
            // The copy goes through the cloning constructor, so no storage is shared.
            return new DoubleMatrix(mData);
        }

        /// <summary>
        /// Copies a row of the matrix into a new array.
        /// </summary>
        /// <param name="row">The row to be copied.</param>
        /// <returns>The new array.</returns>
        public double[] Row( int row )
        {
            var r = new double[mColumns];
            for ( int i = 0; i < mColumns; i++ ) r[i] = mData[row, i];

            return r;
        }

        /// <summary>
        /// Copies a column of the matrix into a new array.
        /// </summary>
        /// <param name="column">The column to be copied.</param>
        /// <returns>The new array.</returns>
        public double[] Column( int column )
        {
            var c = new double[mRows];
            for ( int i = 0; i < mRows; i++ ) c[i] = mData[i, column];

            return c;
        }

        /// <summary>
        /// Deletes the a column from the matrix.
        /// </summary>
        /// <param name="column">The column to delete.</param>
        public void DeleteColumn( int column )
        {
            if ( column < 0 || column >= mColumns )
                throw new ArgumentOutOfRangeException("column", column, "Must be a valid column");

            int i, j;
            var _new = new double[mRows, mColumns - 1];

            for ( i = 0; i < mRows; i++ )
            {
                for ( j = 0; j < column; j++ ) { _new[i, j] = mData[i, j]; }
                // Columns after the deleted one shift left by one.
                for ( j = column + 1; j < mColumns; j++ ) { _new[i, j - 1] = mData[i, j]; }
            }

            mData = _new;
            mColumns--;
        }

        /// <summary>
        /// Deletes the a row from the matrix.
        /// </summary>
        /// <param name="row">The row to delete.</param>
        public void DeleteRow( int row )
        {
            if ( row < 0 || row >= mRows )
                throw new ArgumentOutOfRangeException("row", row, "Must be a valid row");

            int i, j;
            var _new = new double[mRows - 1, mColumns];

            for ( j = 0; j < mColumns; j++ )
            {
                for ( i = 0; i < row; i++ ) { _new[i, j] = mData[i, j]; }
                // Rows after the deleted one shift up by one.
                for ( i = row + 1; i < mRows; i++ ) { _new[i - 1, j] = mData[i, j]; }
            }

            mData = _new;
            mRows--;
        }

        /// <summary>
        /// Extracts a new matrix from the current matrix.
        /// </summary>
        /// <param name="firstRow">The first row.</param>
        /// <param name="lastRow">The last row.</param>
        /// <param name="firstCol">The first col.</param>
        /// <param name="lastCol">The last col.</param>
        /// <returns></returns>
        public DoubleMatrix SubMatrix( int firstRow, int lastRow, int firstCol, int lastCol )
        {
            if ( firstRow < 0 )
                throw new ArgumentOutOfRangeException("firstRow");
            // Bounds are inclusive; the same index for first and last selects one row or column.
            if ( lastRow > ( mRows - 1 ) || firstRow > lastRow )
                throw new ArgumentOutOfRangeException("lastRow");
            if ( firstCol < 0 )
                throw new ArgumentOutOfRangeException("firstCol");
            if ( lastCol > ( mColumns - 1 ) || firstCol > lastCol )
                throw new ArgumentOutOfRangeException("lastCol");

            var retVal = new DoubleMatrix(lastRow - firstRow + 1, lastCol - firstCol + 1);

            for ( int i = firstRow; i <= lastRow; i++ )
            {
                for ( int j = firstCol; j <= lastCol; j++ )
                {
                    retVal[i - firstRow, j - firstCol] = mData[i, j];
                }
            }

            return retVal;
        }

        /// <summary>
        /// Inverts the matrix.
        /// </summary>
        public void Invert()
        {
            if ( mRows != mColumns )
                throw new InvalidOperationException("Matrix must be square");

            int i, j, k;
            double scale;

            // The identity matrix receives the same row operations as this matrix and ends as the
            // inverse.
            var unit = new DoubleMatrix(mRows, mRows);
            unit.SetIdentity();
            var iArr = unit.mData;

            // A zero diagonal at step i is replaced by swapping in a later row that is nonzero in
            // that column. If there is none, the division is by zero, and for doubles that gives
            // Infinity or NaN rather than an exception.
            for ( i = 0; i < mColumns; i++ )
            {
                if ( mData[i, i] == 0 )
                {
                    for ( k = i + 1; k < mRows; k++ )
                    {
                        if ( mData[k, i] != 0 )
                        {
                            for ( j = 0; j < mColumns; j++ )
                            {
                                double t = mData[i, j]; mData[i, j] = mData[k, j]; mData[k, j] = t;
                                t = iArr[i, j]; iArr[i, j] = iArr[k, j]; iArr[k, j] = t;
                            }
                            break;
                        }
                    }
                }

                // Scale the row to give us 1 in the appropriate column
                scale = mData[i, i];
                for ( j = 0; j < mColumns; j++ )
                {
                    iArr[i, j] /= scale;
                    mData[i, j] /= scale;
                }

                // Manipulate the rest of the rows (add and subtract) so we have zeros in this column 
                // in the other rows - do the same manipulation (add and subtract) for the unit matrix
                // to get the inverse
                for ( j = 0; j < mRows; j++ )
                {
                    // The comparison to 0 is exact, so tiny residues are still eliminated.
                    if ( i != j && mData[j, i] != 0 )
                    {
                        // The multiplier must be captured before the row update, because the loop
                        // overwrites mData[j, i].
                        scale = mData[j, i];
                        for ( k = 0; k < mColumns; k++ )
                        {
                            iArr[j, k] -= iArr[i, k]*scale;
                            mData[j, k] -= mData[i, k]*scale;
                        }
                    }
                }
            }

            // The matrix is inverted in place; the old working array is dropped.
            mData = iArr;
        }

        /// <summary>
        /// Dump to a stream.  Useful for writing to a debug file.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public void Dump( TextWriter writer )
        {
            for ( int i = 0; i < mRows; i++ )
            {
                // Each value is written with G8, eight significant digits.
                for ( int j = 0; j < mColumns; j++ ) { writer.Write( mData[i, j].ToString( "G8") + "  " ); }
                writer.WriteLine();
            }
        }
    }
}
