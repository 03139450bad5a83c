using System;
using System.IO;

namespace RENVAREN.Analysis
{

    /// <summary>
    /// A matrix of complex numbers.
    /// </summary>
    public class ComplexMatrix
    {
        // Private fields
        private Complex[,] mData;
        private int mRows;
        private int mColumns;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ComplexMatrix"/> class.
        /// The matrix will contain zeros.
        /// </summary>
        /// <param name="rows">The number of rows.</param>
        /// <param name="columns">The number of columns.</param>
        public ComplexMatrix(int rows, int columns)
        {
            mRows = rows;
            mColumns = columns;
            // Every element starts at the default Complex value, which the summary above takes to
            // be zero; rows and columns are stored as given and are not checked here.
            mData = new Complex[mRows, mColumns];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ComplexMatrix"/> class.
        /// The matrix will contain the value set at initialisation.
        /// </summary>
        /// <param name="rows">The number of rows.</param>
        /// <param name="columns">The number of columns.</param>
        /// <param name="value">The value to initialise all the elements to.</param>
        public ComplexMatrix(int rows, int columns, Complex value)
        {
            mRows = rows;
            mColumns = columns;
            mData = new Complex[mRows, mColumns];
            // Each element gets a copy of the same value; no element is shared with another.
            for ( int i = 0; i < mRows; i++ )
                for ( int j = 0; j < mColumns; j++ )
                    mData[i, j] = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ComplexMatrix"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public ComplexMatrix(Complex[,] value)
        {
            mRows = value.GetLength(0);
            mColumns = value.GetLength(1);
            // The array is cloned, so later edits through the indexer leave the caller's array
            // untouched.
            mData = (Complex[,]) value.Clone();
        }

        /// <summary>
        /// Gets the array.
        /// </summary>
        public Complex[,] Array
        {
            // This returns the live backing array, not a copy, so writes through it change the
            // matrix. It is replaced by DeleteRow, DeleteColumn and Invert, so a reference kept
            // from before one of those calls goes stale.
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
        public Complex this[int i, int j]
        {
            get { return mData[i, j]; }
            set { mData[i, j] = value; }
        }

        /// <summary>
        /// Sets the matrix to an identity matrix if the matrix is square.
        /// </summary>
        public void SetIdentity()
        {
            int i, j;
            Complex c1 = new Complex(1, 0);
            Complex c0 = Complex.Zero;

            if ( mRows != mColumns )
                throw new InvalidOperationException("Cannot set a non-square matrix to an identity matrix");

            // The inner loop bound uses mRows, which is only correct because the squareness check
            // above has already passed.
            for ( i = 0; i < mRows; i++ )
                for ( j = 0; j < mRows; j++ )
                    mData[i, j] = ( i == j ) ? c1 : c0;
        }

        /// <summary>
        /// Multiplies two complex matrices.
        /// </summary>
        /// <param name="a">The first ComplexMatrix.</param>
        /// <param name="b">The second ComplexMatrix.</param>
        /// <returns></returns>
        public static ComplexMatrix operator*( ComplexMatrix a, ComplexMatrix b )
        {
            // Only the inner dimensions must agree; the result is a.Rows by b.Columns, for example
            // 2x3 times 3x4 gives 2x4.
            if ( a.mColumns != b.mRows )
                throw new ArgumentException("For multiplication, columns of first must equal rows of second matrix");

            int i, j, k;
            ComplexMatrix retVal = new ComplexMatrix(a.mRows, b.mColumns);

            for ( j = 0; j < b.mColumns; j++ )
                for ( i = 0; i < a.mRows; i++ )
                {
                    // The sum is reset for every output element, so nothing carries over from the
                    // previous (i, j).
                    Complex sum = Complex.Zero; // Reset sum to zero
                    for ( k = 0; k < a.mColumns; k++ ) sum += a[i, k]*b[k, j];
                    retVal[i, j] = sum;
                }

            return retVal;
        }

        /// <summary>
        /// Multiplies a complex matrix by a double.
        /// </summary>
        /// <param name="a">The ComplexMatrix.</param>
        /// <param name="d">The double.</param>
        /// <returns></returns>
        /// <remarks>This function is here just for speed purposes; it 
        /// could be done with the above function, but needs to
        /// use a complex for that.</remarks>
        public static ComplexMatrix operator*( ComplexMatrix a, double d )
        {
            int i, j;
            ComplexMatrix retVal = new ComplexMatrix(a.mRows, a.mColumns);

            for ( i = 0; i < a.mRows; i++ )
                for ( j = 0; j < a.mColumns; j++ ) retVal[i, j] = a[i, j]*d;

            return retVal;
        }

        /// <summary>
        /// Multiplies a complex matrix by a double.
        /// </summary>
        /// <param name="d">The double.</param>
        /// <param name="a">The ComplexMatrix.</param>
        /// <returns></returns>
        public static ComplexMatrix operator*( double d, ComplexMatrix a )
        {
            // Scaling commutes, so this just forwards to the matrix-first overload.
            return a*d;
        }

        /// <summary>
        /// Adds two complex matrices.
        /// </summary>
        /// <param name="a">The ComplexMatrix.</param>
        /// <param name="b">The ComplexMatrix.</param>
        /// <returns></returns>
        public static ComplexMatrix operator+( ComplexMatrix a, ComplexMatrix b )
        {
            if ( a.mColumns != b.mColumns || a.mRows != b.mRows )
                throw new ArgumentException("For addition, both matrices must be the same size");

            int i, j;
            ComplexMatrix retVal = new ComplexMatrix(a.mRows, a.mColumns);

            for ( i = 0; i < a.mRows; i++ )
                for ( j = 0; j < a.mColumns; j++ ) retVal[i, j] = a[i, j] + b[i, j];

            return retVal;
        }

        /// <summary>
        /// Subtracts two complex matrices.
        /// </summary>
        /// <param name="a">The first ComplexMatrix.</param>
        /// <param name="b">The second ComplexMatrix.</param>
        /// <returns></returns>
        public static ComplexMatrix operator-( ComplexMatrix a, ComplexMatrix b )
        {
            if ( a.mColumns != b.mColumns || a.mRows != b.mRows )
                throw new ArgumentException("For subtraction, both matrices must be the same size");

            int i, j;
            ComplexMatrix retVal = new ComplexMatrix(a.mRows, a.mColumns);

            for ( i = 0; i < a.mRows; i++ )
                for ( j = 0; j < a.mColumns; j++ ) retVal[i, j] = a[i, j] - b[i, j];

            return retVal;
        }

        /// <summary>
        /// Gets the copy of the matrix.
        /// </summary>
        /// <returns></returns>
        public ComplexMatrix Clone()
        {
            // The copy comes from the array-cloning constructor, so the clone and the original
            // never share storage.
            return new ComplexMatrix(mData);
        }

        /// <summary>
        /// Copies a row of the matrix into a new array.
        /// </summary>
        /// <param name="row">The row to be copied.</param>
        /// <returns>The new array.</returns>
        public Complex[] Row( int row )
        {
            var r = new Complex[mColumns];
            for ( int i = 0; i < mColumns; i++ ) r[i] = mData[row, i];

            return r;
        }

        /// <summary>
        /// Copies a column of the matrix into a new array.
        /// </summary>
        /// <param name="column">The column to be copied.</param>
        /// <returns>The new array.</returns>
        public Complex[] Column( int column )
        {
            var c = new Complex[mRows];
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
            // A 1-column matrix becomes rows by 0; no exception is raised for that.
            Complex[,] _new = new Complex[mRows, mColumns - 1];

            for ( i = 0; i < mRows; i++ )
            {
                for ( j = 0; j < column; j++ ) { _new[i, j] = mData[i, j]; }
                // Columns after the deleted one shift left by one, so any column index held from
                // before the call is off by one past that point.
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
            // A 1-row matrix becomes 0 by columns.
            Complex[,] _new = new Complex[mRows - 1, mColumns];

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
        public ComplexMatrix SubMatrix( int firstRow, int lastRow, int firstCol, int lastCol )
        {
            if ( firstRow < 0 )
                throw new ArgumentOutOfRangeException("firstRow");
            // Bounds are inclusive at both ends; asking for rows 1..1 yields a single row.
            if ( lastRow > ( mRows - 1 ) || firstRow > lastRow )
                throw new ArgumentOutOfRangeException("lastRow");
            if ( firstCol < 0 )
                throw new ArgumentOutOfRangeException("firstCol");
            if ( lastCol > ( mColumns - 1 ) || firstCol > lastCol )
                throw new ArgumentOutOfRangeException("lastCol");

            // For example, rows 1..2 and columns 0..2 give a 2x3 result.
            var retVal = new ComplexMatrix(lastRow - firstRow + 1, lastCol - firstCol + 1);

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
            Complex scale;

            // The identity matrix is transformed by the same row operations as this matrix and
            // becomes the inverse (Gauss-Jordan).
            var unit = new ComplexMatrix(mRows, mRows);
            unit.SetIdentity();
            Complex[,] iArr = unit.mData;

            // A zero on the diagonal at step i is replaced by swapping in a later row that holds
            // a non-zero entry in that column.
            for ( i = 0; i < mColumns; i++ )
            {
                // Find a row with a non-zero entry in this column and swap it into place
                int p = i;
                while ( p < mRows - 1 && mData[p, i] == Complex.Zero ) p++;
                if ( p != i )
                    for ( j = 0; j < mColumns; j++ )
                    {
                        Complex t = mData[i, j]; mData[i, j] = mData[p, j]; mData[p, j] = t;
                        t = iArr[i, j]; iArr[i, j] = iArr[p, j]; iArr[p, j] = t;
                    }

                // Scale the row to give us 1 in the appropriate column
                scale = mData[i, i];
                for ( j = 0; j < mColumns; j++ )
                {
                    // Both rows are scaled over the full width, which is only valid because the
                    // matrix is square.
                    iArr[i, j] /= scale;
                    mData[i, j] /= scale;
                }

                // Manipulate the rest of the rows (add and subtract) so we have zeros in this column 
                // in the other rows - do the same manipulation (add and subtract) for the unit matrix
                // to get the inverse
                for ( j = 0; j < mRows; j++ )
                {
                    // Rows that already hold zero in column i are skipped, since subtracting zero
                    // times the pivot row would change nothing.
                    if ( i != j && mData[j, i] != Complex.Zero )
                    {
                        // The multiplier has to be read before the row is updated, because the k
                        // == i step overwrites mData[j, i].
                        scale = mData[j, i];
                        for ( k = 0; k < mColumns; k++ )
                        {
                            iArr[j, k] -= iArr[i, k]*scale;
                            mData[j, k] -= mData[i, k]*scale;
                        }
                    }
                }
            }

            // The working array now holds identity and is discarded; the matrix is inverted in
            // place and the same object is kept.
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
                // Each value is written with 5 digits of precision followed by two spaces; rows
                // end with a newline.
                for ( int j = 0; j < mColumns; j++ ) { writer.Write( mData[i, j].ToString( 5, false ) + "  " ); }
                writer.WriteLine();
            }
        }
    }
}
