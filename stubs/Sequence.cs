// Stand-in for the Dafny runtime's Sequence<T>: a small immutable sequence holding only the
// members that src/input.cs calls; a sequence of chars prints as its text.
using System.Numerics;
namespace Dafny {
  public class Sequence<T> {
    readonly T[] elements;
    Sequence(T[] elements) {
      this.elements = elements;
    }
    public static Sequence<T> Empty { get { return new Sequence<T>(new T[0]); } }
    public static Sequence<T> FromElements(params T[] values) {
      return new Sequence<T>((T[])values.Clone());
    }
    public static Sequence<char> FromString(string s) {
      return new Sequence<char>(s.ToCharArray());
    }
    public int Count { get { return elements.Length; } }
    public T Select(BigInteger index) {
      return elements[(int)index];
    }
    public override string ToString() {
      return string.Concat(elements);
    }
  }
}
