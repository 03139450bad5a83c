/*
 * These tests check complex arithmetic and polar form, symmetrical components of a three-phase set
 * built with the rotation operator a, set operations on phase sets, and how an error collection
 * ranks severity.
 */
using System;
using RENVAREN;
using Xunit;

namespace RENVAREN.Tests
{
    public class ValueTests
    {
        /// <summary>
        /// Compares within an absolute 1e-9 and shows both values if they differ.
        /// </summary>
        static void Near(Complex expected, Complex actual)
        {
            Assert.True(Complex.Abs(expected - actual) < 1e-9, expected + " != " + actual);
        }

        [Fact]
        public void ComplexArithmetic()
        {
            Complex z = new Complex(1, 2), w = new Complex(3, -1);
            // (1+2i)(3−i) = 3 − i + 6i − 2i² = 5+5i.
            Near(new Complex(5, 5), z * w);
            Near(z, z * w / w);
            // 1/(1+2i) = (1−2i)/5 = 0.2−0.4i.
            Near(new Complex(0.2, -0.4), 1 / z);
            Near(new Complex(2, 4), 2 * z);
            Assert.Equal(5, Complex.AbsSq(z), 9);
            // z·conj(z) = 1+4 = 5 exactly, so plain equality holds here.
            Assert.Equal(z * Complex.Conj(z), new Complex(5, 0));
        }

        [Fact]
        public void PolarForm()
        {
            Complex z = Complex.FromModulusArgument(2, Math.PI / 2);
            Near(new Complex(0, 2), z);
            Assert.Equal(Math.PI / 2, Complex.Arg(z), 9);
            // The argument of −1 is π, not −π.
            Assert.Equal(Math.PI, Complex.Arg(new Complex(-1, 0)), 9);
            // Rotate takes degrees: turning 1 by 120° gives the operator a.
            Near(ComplexSet.a, Complex.Rotate(new Complex(1, 0), 120));
        }

        [Fact]
        public void BalancedSetHasOnlyPositiveSequence()
        {
            Complex v = Complex.FromModulusArgument(230, 0.3);
            // Phase B is a²·v and C is a·v, a balanced positive-sequence set.
            ComplexSet abc = new ComplexSet(v, ComplexSet.a2 * v, ComplexSet.a * v);
            Near(v, abc.InPhaseAverage(Phasing.ABC));
            // a·a²v + a²·a·v = 2v, so (v + v + v)/3 = v.
            Near(v, (abc[0] + ComplexSet.a * abc[1] + ComplexSet.a2 * abc[2]) / 3);
            Near(Complex.Zero, abc.SumPhases());
            // The negative sequence gives v(1 + a + a²)/3 = 0.
            Near(Complex.Zero, (abc[0] + ComplexSet.a2 * abc[1] + ComplexSet.a * abc[2]) / 3);
            ComplexSet copy = ComplexSet.Zero;
            copy[1] = v;
            // Writing into the copy leaves ComplexSet.Zero unchanged.
            Assert.Equal(Complex.Zero, ComplexSet.Zero[1]);
        }

        [Fact]
        public void PhasingSetOperations()
        {
            Phasing ab = PhaseType.AB;
            // ! complements the set: AB without A leaves B.
            Assert.Equal(Phasing.B, ab & !Phasing.A);
            Assert.Equal(Phasing.C, !ab);
            Assert.True((ab & Phasing.C) == 0);
            Assert.True(Phasing.ABC.Contains(PhaseType.CA) && !ab.Contains(Phasing.CA));
            Assert.Equal(2, ab.NumPhases());
            Assert.Equal(2, Phasing.ToIndex(PhaseType.C));
            // Indices are A=0, B=1, C=2; a set of two phases has none, so −1.
            Assert.Equal(-1, Phasing.ToIndex(ab));
            Assert.Equal(Phasing.B, Phasing.FromIndex(1));
            Assert.Equal("ABC", (Phasing.A | PhaseType.BC).ToString());
        }

        [Fact]
        public void MaxSeverityIsTheWorstError()
        {
            ErrorCollection errors = new ErrorCollection();
            // An empty collection ranks below WarningOrHint.
            Assert.True(errors.MaxSeverity < ErrorType.WarningOrHint);
            errors.Add(new Error(1, "hint", ErrorType.Warning));
            errors.Add(new Error(2001, "failed", ErrorType.Unexpected, "node 1"));
            errors.Add(new Error(3, "error", ErrorType.Error));
            // Unexpected outranks Error and Warning, whatever the order the errors were added in.
            Assert.Equal(ErrorType.Unexpected, errors.MaxSeverity);
        }
    }
}
