/*
 * Implements complex numbers as a mutable value type with Cartesian fields, polar properties
 * derived from them, arithmetic operators and elementary functions. Radius and Phase are computed
 * from Real and Imag on each read, and their setters rewrite both fields while keeping the other
 * polar coordinate. The functions are built on Exp, Log and Sqrt, and Log and Sqrt rest on Phase,
 * so their branches follow Phase's range of [0, 2π). The implicit conversion from double lets real
 * literals mix into these formulas.
 */
#region Imported types

using System;

#endregion
namespace LiczbyZespolone
{
  public struct Complex
  {
    public Double Real;           // Składowa rzeczywista
    public Double Imag;           // Składowa urojona

    public Complex (Double real, Double imag)
    {
      this.Real = real;
      this.Imag = imag;
    }

    public override string ToString ()
    {
      return "(" + Real + "," + Imag + ")";
    }

    public string ToStringI ()
    {
      string s = Real.ToString ();
      // A negative imaginary part is printed through Math.Abs after "-i", so (3,-2) gives "3-i2";
      // zero counts as non-negative and gives "+i0".
      if (Imag >= 0) s += "+i"; else s += "-i";
      s += Math.Abs (Imag);
      return s;
    }


    public override bool Equals (object obj)
    {
      if (obj is Complex)
      {
        Complex z2 = (Complex) obj;
        return Real == z2.Real && Imag == z2.Imag;
      }
      return false;
    }

    public override int GetHashCode ()
    {
      return Real.GetHashCode () ^ Imag.GetHashCode ();
    }

    public Double Norm
    {
      get { return Real * Real + Imag * Imag; }
    }

    public Double Radius
    {
      get { return Math.Sqrt (Norm); }

      set
      {
        // Phase must be read before either field changes, since it depends on both; a zero number
        // has phase 0, so setting Radius to 2 yields (2,0).
        Double phi = Phase;        // Należy zapamiętać argument
        this.Real = value * Math.Cos (phi);  // Przywrócenie argumentu
        this.Imag = value * Math.Sin (phi);
      }
    }

    public Double Phase
    {
      get
      {
        Double tmp = Math.Atan2 (Imag, Real);
        // Atan2 returns values in (-π, π]; shifting negatives by 2π puts the phase in [0, 2π), so
        // (0,-1) gives 3π/2 rather than -π/2.
        if (tmp < 0) tmp += 2 * Math.PI;
        return tmp;
      }

      set
      {
        Double r = Radius;   // Należy zapamiętać moduł liczby (promień)
        this.Real = r * Math.Cos (value);  // Przywrócenie modułu
        this.Imag = r * Math.Sin (value);
      }
    }

    public string ToStringPolar ()
    {
      return "R=" + Radius + ", Phi=" + Phase +
        " (" + (180 * Phase / Math.PI) + " stopni)";
    }

    public Complex Conj  // Liczba sprzężona do danej
    {
      get { return new Complex (this.Real, -this.Imag); }
    }

    public static Complex I     // Jednostka urojona
    {
      get { return new Complex (0, 1); }
    }

    // Operatory arytmetyczne realizujące działania na liczbach zespolonych

    public static Complex operator - (Complex z)
    {
      return new Complex (-z.Real, -z.Imag);
    }

    public static Complex operator + (Complex z1, Complex z2)
    {
      return new Complex (z1.Real + z2.Real, z1.Imag + z2.Imag);
    }

    public static Complex operator - (Complex z1, Complex z2)
    {
      return new Complex (z1.Real - z2.Real, z1.Imag - z2.Imag);
    }

    public static Complex operator * (Complex z1, Complex z2)
    {
      return new Complex
        (z1.Real * z2.Real - z1.Imag * z2.Imag,
        z1.Real * z2.Imag + z1.Imag * z2.Real);
    }

    public static Complex operator / (Complex z1, Complex z2)
    {
      // Only an exactly zero norm throws; a tiny nonzero divisor still goes through.
      if (z2.Norm == 0)
        throw new Exception ("Dzielenie liczby zespolonej przez zero");

      // Multiplying by the conjugate, then dividing by the norm, gives the quotient: (1+i)/(1-i)
      // becomes (1+i)(1+i) = 2i, divided by 2, which is i. z1 is a copy, so the caller's value is
      // unchanged.
      z1 *= z2.Conj;
      z1.Real /= z2.Norm;
      z1.Imag /= z2.Norm;
      return z1;
    }

    public static bool operator == (Complex z1, Complex z2)
    {
      return z1.Real == z2.Real && z1.Imag == z2.Imag;
    }

    public static bool operator != (Complex z1, Complex z2)
    {
      return !(z1 == z2);
    }

    // Konwersje między liczbami zespolonymi a rzeczywistymi

    public static explicit operator double (Complex z)
    {
      if (z.Imag == 0) return z.Real;
      throw new Exception ("Konwersja liczby zespolonej na rzeczywistą " +
                        "jest niemożliwa (część urojona różna od zera)");
    }

    /// <summary>
    /// Lets doubles such as 0.5 and 1.0 act as Complex operands in the formulas below.
    /// </summary>
    public static implicit operator Complex (double real)
    {
      return new Complex (real, 0);
    }

    // Operacje matematyczne na liczbach zespolonych

    public static Complex CreateFromPolar (Double radius, Double phase)
    {
      return new Complex (radius * Math.Cos (phase), radius * Math.Sin (phase));
    }

    public static Complex Cis (Double phase)
    {
      return CreateFromPolar (1, phase);
    }

    public static Double Abs (Complex z)
    {
      return z.Radius;
    }

    public static Double Arg (Complex z)
    {
      return z.Phase;
    }
    
    public static Complex Exp (Complex z)
    {
      // e^(x+iy) = e^x·(cos y + i sin y); the double factor is widened to Complex before
      // multiplying.
      return Math.Exp (z.Real) * CreateFromPolar (1, z.Imag);
    }

    public static Complex Cosh (Complex z)
    {
      return 0.5 * (Exp (z) + Exp (-z));
    }

    public static Complex Sinh (Complex z)
    {
      return 0.5 * (Exp (z) - Exp (-z));
    }

    public static Complex Tanh (Complex z)
    {
      return Sinh (z) / Cosh (z);
    }

    public static Complex Cos (Complex z)
    {
      Complex j = Complex.I;
      return 0.5 * (Exp (j * z) + Exp (-j * z));
    }

    public static Complex Sin (Complex z)
    {
      Complex j = Complex.I;
      // Unary minus binds first, so this is (-i/2)(e^(iz) - e^(-iz)), the same as dividing by 2i.
      return 0.5 * -j * (Exp (j * z) - Exp (-j * z));
    }

    public static Complex Tan (Complex z)
    {
      return Sin (z) / Cos (z);
    }

    public static Complex Sqrt (Complex z)
    {
      // Halving a phase from [0, 2π) gives a root with phase in [0, π): Sqrt(-4) is about (0,2),
      // and Sqrt of (0,-1) is about (-0.707,0.707).
      return Math.Sqrt (z.Radius) *
           new Complex (Math.Cos (0.5 * z.Phase), Math.Sin (0.5 * z.Phase));
    }

    public static Complex Log (Complex z)
    {
      // The imaginary part is Phase, so results have imaginary parts in [0, 2π); Log(-1) is (0,
      // π).
      return new Complex (Math.Log (z.Radius), z.Phase);
    }

    public static Complex Log10 (Complex z)
    {
      return Log (z) / Math.Log (10);
    }

    public static Complex Acos (Complex z)
    {
      Complex j = Complex.I;
      return -j * Log (z + j * Sqrt (1.0 - z * z));
    }

    public static Complex Asin (Complex z)
    {
      Complex j = Complex.I;
      return -j * Log (j * z + Sqrt (1.0 - z * z));
    }

    public static Complex Atan (Complex z)
    {
      Complex j = Complex.I;
      // The quotient throws when 1 - iz is zero, which happens for z = -i.
      return -0.5 * j *
             Log ((1.0 + j * z) / (1.0 - j * z));
    }

    public static Complex Pow (Complex z, Double exponent)
    {
      // Real powers go through Exp and Log, so they inherit Log's [0, 2π) branch.
      return Exp (exponent * Log (z));
    }
  }
}
