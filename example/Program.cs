/*
 * Top-level demo that adds and divides two complex numbers, then prints b in polar form and the
 * square root of -4.
 */
using System;
using LiczbyZespolone;

// Krótki przykład użycia biblioteki liczb zespolonych
Complex a = new Complex (1, 2);
Complex b = new Complex (3, -4);

Console.WriteLine ("a + b = " + (a + b).ToStringI ());
Console.WriteLine ("a / b = " + (a / b).ToStringI ());
Console.WriteLine ("b w postaci biegunowej: " + b.ToStringPolar ());
Console.WriteLine ("Sqrt (-4) = " + Complex.Sqrt (-4).ToStringI ());
