/*
 * Unit tests pin down the behaviour of the Complex type from LiczbyZespolone: equality and
 * operators, polar properties, conversions, text output, and the exponential, logarithmic,
 * trigonometric and hyperbolic functions. Floating-point results go through the SprawdzBliskie
 * helpers, which compare the real and imaginary parts separately against a fixed absolute
 * tolerance. The forward functions are checked against System.Numerics.Complex as a reference, and
 * the inverse functions by round trip.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using LiczbyZespolone;

namespace TestProject1
{
    [TestClass]
    public class ComplexTest
    {
        [TestMethod]
        public void Equals_DwieTakieSameLiczbyZespolone_ZwracaTrue()
        {
            var a = new Complex(3, 3);
            var b = new Complex(3, 3);
            // The object cast selects the Equals(object) overload rather than any typed overload.
            var actual = a.Equals((object)b);
            Assert.IsTrue(actual);
        }

        [TestMethod]
        public void Radius_LiczbaZespolona_ZwracaPoprawnyPromien()
        {
            var a = new Complex(4, 3);
            var actual = a.Radius;
            // The radius is sqrt(4² + 3²) = sqrt(25) = 5 exactly, so an exact comparison suffices
            // here.
            Assert.AreEqual(actual, 5);
        }

        [TestMethod]
        public void Dodawanie_DwieLiczbyZespolone_ZwracaPoprawnyWynik()
        {
            var a = new Complex(1, 2);
            var b = new Complex(4, 5);
            Assert.AreEqual((a + b).Real, 5);
        }

        [TestMethod]
        [ExpectedException(typeof(Exception))]
        public void Dzielenie_NormaDzielnikaZero_WyrzucaWyjatek()
        {
            var a = new Complex(0, 0);
            var b = new Complex(1, 2);
            var actual = b/ a;
        }

        /// <summary>
        /// The tolerance is absolute and applies to each component, and the results checked here
        /// have magnitudes of about 1 to 10.
        /// </summary>
        private const double Delta = 1e-12;

        private static void SprawdzBliskie(double re, double im, Complex actual)
        {
            Assert.AreEqual(re, actual.Real, Delta);
            Assert.AreEqual(im, actual.Imag, Delta);
        }

        /// <summary>
        /// Adapts a reference value from System.Numerics.Complex to the component-wise check.
        /// </summary>
        private static void SprawdzBliskie(System.Numerics.Complex expected, Complex actual)
        {
            SprawdzBliskie(expected.Real, expected.Imaginary, actual);
        }

        [TestMethod]
        public void ToString_LiczbyCalkowite_ZwracaPoprawnyTekst()
        {
            Assert.AreEqual("(1,2)", new Complex(1, 2).ToString());
            Assert.AreEqual("1+i2", new Complex(1, 2).ToStringI());
            Assert.AreEqual("3-i4", new Complex(3, -4).ToStringI());
            Assert.AreEqual("R=1, Phi=0 (0 stopni)", new Complex(1, 0).ToStringPolar());
        }

        [TestMethod]
        public void Porownanie_RowneIRozneLiczby_ZwracaPoprawnyWynik()
        {
            var a = new Complex(1, 2);
            Assert.IsTrue(a == new Complex(1, 2));
            Assert.IsFalse(a != new Complex(1, 2));
            Assert.IsFalse(a == new Complex(1, 3));
            Assert.IsTrue(a != new Complex(2, 2));
            // A string equal to the ToString text must still compare unequal, so Equals does not
            // match by textual form.
            Assert.IsFalse(a.Equals("(1,2)"));
        }

        [TestMethod]
        public void PostacBiegunowa_LiczbaZespolona_ZwracaPoprawneWartosci()
        {
            // (0,-1) lies on the negative imaginary axis, and the test expects its phase in the
            // range 0 to 2π (1.5π) rather than -π/2.
            Assert.AreEqual(1.5 * Math.PI, new Complex(0, -1).Phase, Delta);

            var a = new Complex(3, 4);
            // Setting Radius keeps the phase: (3,4) has radius 5, so scaling by 10/5 gives (6,8).
            // Setting Phase to π/2 then keeps radius 10, which gives (0,10).
            a.Radius = 10;
            SprawdzBliskie(6, 8, a);
            a.Phase = Math.PI / 2;
            SprawdzBliskie(0, 10, a);

            SprawdzBliskie(0, 2, Complex.CreateFromPolar(2, Math.PI / 2));
            Assert.AreEqual(new Complex(1, -2), new Complex(1, 2).Conj);
            Assert.AreEqual(new Complex(0, 1), Complex.I);
        }

        [TestMethod]
        public void Dzialania_DwieLiczbyZespolone_ZwracaPoprawneWyniki()
        {
            var a = new Complex(1, 2);
            var b = new Complex(3, 4);
            Assert.AreEqual(new Complex(-1, -2), -a);
            Assert.AreEqual(new Complex(-2, -2), a - b);
            // (1+2i)(3+4i) = 3 + 4i + 6i + 8i² = -5 + 10i.
            Assert.AreEqual(new Complex(-5, 10), a * b);
            // (1+2i)(3-4i)/(3² + 4²) = (11+2i)/25 = 0.44 + 0.08i.
            SprawdzBliskie(0.44, 0.08, a / b);
        }

        [TestMethod]
        public void Konwersje_LiczbaRzeczywistaIZespolona_ZwracaPoprawnyWynik()
        {
            // The implicit conversion from double gives a zero imaginary part. The explicit
            // conversion back to double is expected to throw when the imaginary part is nonzero.
            Complex a = 2.5;
            Assert.AreEqual(new Complex(2.5, 0), a);
            Assert.AreEqual(3.0, (double)new Complex(3, 0));
            Assert.ThrowsExactly<Exception>(() => (double)new Complex(3, 1));
        }

        [TestMethod]
        public void ExpLogPowSqrt_LiczbaZespolona_ZwracaPoprawneWyniki()
        {
            SprawdzBliskie(-1, 0, Complex.Exp(new Complex(0, Math.PI)));
            // -1 converts implicitly to Complex, and Log(-1) = ln 1 + iπ = (0, π).
            SprawdzBliskie(0, Math.PI, Complex.Log(-1));
            SprawdzBliskie(2, 0, Complex.Log10(100));
            // With phase 1.5π for (0,-4), halving it gives 0.75π at radius 2, that is (-√2, √2),
            // which is the root this test expects.
            SprawdzBliskie(-Math.Sqrt(2), Math.Sqrt(2), Complex.Sqrt(new Complex(0, -4)));
            SprawdzBliskie(-3, 4, Complex.Pow(new Complex(1, 2), 2));
        }

        [TestMethod]
        public void FunkcjeTrygonometryczneIHiperboliczne_LiczbaZespolona_ZwracaPoprawneWyniki()
        {
            var a = new Complex(0.5, 1);
            var n = new System.Numerics.Complex(0.5, 1);
            SprawdzBliskie(System.Numerics.Complex.Sin(n), Complex.Sin(a));
            SprawdzBliskie(System.Numerics.Complex.Cos(n), Complex.Cos(a));
            SprawdzBliskie(System.Numerics.Complex.Tan(n), Complex.Tan(a));
            SprawdzBliskie(System.Numerics.Complex.Sinh(n), Complex.Sinh(a));
            SprawdzBliskie(System.Numerics.Complex.Cosh(n), Complex.Cosh(a));
            SprawdzBliskie(System.Numerics.Complex.Tanh(n), Complex.Tanh(a));
        }

        [TestMethod]
        public void FunkcjeOdwrotne_LiczbaZespolona_ZwracajaArgument()
        {
            var a = new Complex(0.5, 1);
            // Round trips avoid depending on which branch Asin, Acos and Atan pick, since any
            // valid branch maps back to (0.5, 1).
            SprawdzBliskie(0.5, 1, Complex.Sin(Complex.Asin(a)));
            SprawdzBliskie(0.5, 1, Complex.Cos(Complex.Acos(a)));
            SprawdzBliskie(0.5, 1, Complex.Tan(Complex.Atan(a)));
        }
    }
}
