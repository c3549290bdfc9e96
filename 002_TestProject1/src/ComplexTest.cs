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
            // The cast selects the Equals(object) overload rather than any typed overload.
            var actual = a.Equals((object)b);
            Assert.IsTrue(actual);
        }

        [TestMethod]
        public void Radius_LiczbaZespolona_ZwracaPoprawnyPromien()
        {
            // The modulus is sqrt(4*4 + 3*3) = sqrt(25) = 5.
            var a = new Complex(4, 3);
            var actual = a.Radius;
            Assert.AreEqual(actual, 5);
        }

        [TestMethod]
        public void Dodawanie_DwieLiczbyZespolone_ZwracaPoprawnyWynik()
        {
            var a = new Complex(1, 2);
            var b = new Complex(4, 5);
            // The real parts add: 1 + 4 = 5.
            Assert.AreEqual((a + b).Real, 5);
        }

        /// <summary>
        /// MSTest passes this only if exactly System.Exception is thrown; a derived type such as
        /// DivideByZeroException fails unless AllowDerivedTypes is set.
        /// </summary>
        [TestMethod]
        [ExpectedException(typeof(Exception))]
        public void Dzielenie_NormaDzielnikaZero_WyrzucaWyjatek()
        {
            var a = new Complex(0, 0);
            var b = new Complex(1, 2);
            var actual = b/ a;
        }


    }
}
