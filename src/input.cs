/*
 * Models blood donation records. Eight classes under one abstract base act as the cases of a
 * blood-type tag, and the BloodType struct wraps one of them, falling back to a shared
 * BloodType_AP default. Blood holds one donation's fields and is filled by calling __ctor after
 * plain construction. SumBloodVolume adds up the volume field over a sequence of Blood objects.
 * Main builds three records, puts them in a sequence, sums their volumes and prints the total.
 */
using System;
using System.Numerics;
using System.Collections;
public abstract class Base_BloodType {
  public Base_BloodType() { }
}
public class BloodType_AP : Base_BloodType {
  public BloodType_AP() : base() {
  }
  /// <summary>
  /// Equality depends only on the runtime type: any object that casts to BloodType_AP is equal, so
  /// all instances of this case are interchangeable, while null or another case gives false.
  /// </summary>
  public override bool Equals(object other) {
    BloodType_AP oth = other as BloodType_AP;
    return oth != null;
  }
  public override int GetHashCode() {
    // Every case computes the same constant, 5381 * 33 + 0 = 177573, which fits in int, so all
    // eight cases share one hash code and hashed collections rely on Equals to tell them apart.
    ulong hash = 5381;
    hash = ((hash << 5) + hash) + 0;
    return (int) hash;
  }
  public override string ToString() {
    string s = "BloodType.AP";
    return s;
  }
}
public class BloodType_AN : Base_BloodType {
  public BloodType_AN() : base() {
  }
  public override bool Equals(object other) {
    BloodType_AN oth = other as BloodType_AN;
    return oth != null;
  }
  public override int GetHashCode() {
    ulong hash = 5381;
    hash = ((hash << 5) + hash) + 0;
    return (int) hash;
  }
  public override string ToString() {
    string s = "BloodType.AN";
    return s;
  }
}
public class BloodType_BP : Base_BloodType {
  public BloodType_BP() : base() {
  }
  public override bool Equals(object other) {
    BloodType_BP oth = other as BloodType_BP;
    return oth != null;
  }
  public override int GetHashCode() {
    ulong hash = 5381;
    hash = ((hash << 5) + hash) + 0;
    return (int) hash;
  }
  public override string ToString() {
    string s = "BloodType.BP";
    return s;
  }
}
public class BloodType_BN : Base_BloodType {
  public BloodType_BN() : base() {
  }
  public override bool Equals(object other) {
    BloodType_BN oth = other as BloodType_BN;
    return oth != null;
  }
  public override int GetHashCode() {
    ulong hash = 5381;
    hash = ((hash << 5) + hash) + 0;
    return (int) hash;
  }
  public override string ToString() {
    string s = "BloodType.BN";
    return s;
  }
}
public class BloodType_ABP : Base_BloodType {
  public BloodType_ABP() : base() {
  }
  public override bool Equals(object other) {
    BloodType_ABP oth = other as BloodType_ABP;
    return oth != null;
  }
  public override int GetHashCode() {
    ulong hash = 5381;
    hash = ((hash << 5) + hash) + 0;
    return (int) hash;
  }
  public override string ToString() {
    string s = "BloodType.ABP";
    return s;
  }
}
public class BloodType_ABN : Base_BloodType {
  public BloodType_ABN() : base() {
  }
  public override bool Equals(object other) {
    BloodType_ABN oth = other as BloodType_ABN;
    return oth != null;
  }
  public override int GetHashCode() {
    ulong hash = 5381;
    hash = ((hash << 5) + hash) + 0;
    return (int) hash;
  }
  public override string ToString() {
    string s = "BloodType.ABN";
    return s;
  }
}
public class BloodType_OP : Base_BloodType {
  public BloodType_OP() : base() {
  }
  public override bool Equals(object other) {
    BloodType_OP oth = other as BloodType_OP;
    return oth != null;
  }
  public override int GetHashCode() {
    ulong hash = 5381;
    hash = ((hash << 5) + hash) + 0;
    return (int) hash;
  }
  public override string ToString() {
    string s = "BloodType.OP";
    return s;
  }
}
public class BloodType_ON : Base_BloodType {
  public BloodType_ON() : base() {
  }
  public override bool Equals(object other) {
    BloodType_ON oth = other as BloodType_ON;
    return oth != null;
  }
  public override int GetHashCode() {
    ulong hash = 5381;
    hash = ((hash << 5) + hash) + 0;
    return (int) hash;
  }
  public override string ToString() {
    string s = "BloodType.ON";
    return s;
  }
}
public struct BloodType {
  /// <summary>
  /// Null in a default-initialized struct, such as the new BloodType() that Blood uses as its
  /// initial value; it is read only through _D.
  /// </summary>
  Base_BloodType _d;
  public Base_BloodType _D {
    get {
      // Replaces a null payload with the shared default, so a default BloodType reports is_AP as
      // true and prints BloodType.AP. Because this is a struct, the assignment lands in whichever
      // copy the getter runs on.
      if (_d == null) {
        _d = Default;
      }
      return _d;
    }
  }
  static Base_BloodType theDefault;
  public static Base_BloodType Default {
    get {
      if (theDefault == null) {
        // Created on first access and then shared by every BloodType that has no payload of its
        // own.
        theDefault = new BloodType_AP();
      }
      return theDefault;
    }
  }
  public BloodType(Base_BloodType d) {
    this._d = d;
  }
  public override bool Equals(object other) {
    // Compares payloads through _D, so two default structs and one built explicitly from
    // BloodType_AP are all equal, and anything that is not a BloodType is unequal.
    return other is BloodType && _D.Equals(((BloodType)other)._D);
  }
  public override int GetHashCode() {
    return this._D.GetHashCode();
  }
  public override string ToString() {
    return this._D.ToString();
  }
  /// <summary>
  /// Each test checks the payload's runtime type, so exactly one of the eight is true for any
  /// value, and for a default struct it is is_AP.
  /// </summary>
  public bool is_AP { get { return this._D is BloodType_AP; } }
  public bool is_AN { get { return this._D is BloodType_AN; } }
  public bool is_BP { get { return this._D is BloodType_BP; } }
  public bool is_BN { get { return this._D is BloodType_BN; } }
  public bool is_ABP { get { return this._D is BloodType_ABP; } }
  public bool is_ABN { get { return this._D is BloodType_ABN; } }
  public bool is_OP { get { return this._D is BloodType_OP; } }
  public bool is_ON { get { return this._D is BloodType_ON; } }
  /// <summary>
  /// Yields one struct per case, eight in all, with fresh payload objects on every enumeration;
  /// since case equality is by type, each still equals any other instance of the same case.
  /// </summary>
  public static System.Collections.Generic.IEnumerable<BloodType> AllSingletonConstructors {
    get {
      yield return new BloodType(new BloodType_AP());
      yield return new BloodType(new BloodType_AN());
      yield return new BloodType(new BloodType_BP());
      yield return new BloodType(new BloodType_BN());
      yield return new BloodType(new BloodType_ABP());
      yield return new BloodType(new BloodType_ABN());
      yield return new BloodType(new BloodType_OP());
      yield return new BloodType(new BloodType_ON());
      yield break;
    }
  }
}
public class Blood {
  public BigInteger blood__id = BigInteger.Zero;
  public BloodType blood__type = new BloodType();
  public BigInteger volume = BigInteger.Zero;
  public bool suitability;
  public BigInteger use__by__date = BigInteger.Zero;
  public Dafny.Sequence<char> location = Dafny.Sequence<char>.Empty;
  public Dafny.Sequence<char> donor__name = Dafny.Sequence<char>.Empty;
  public Dafny.Sequence<char> donor__email = Dafny.Sequence<char>.Empty;
  public bool ordered;
  public Blood() {
  }
  /// <summary>
  /// Sets every field in one call after new Blood(). Arguments are stored as given without any
  /// checks, and the last one sets the ordered flag.
  /// </summary>
  public void __ctor(BigInteger id, BloodType b, BigInteger v, bool s, BigInteger u, Dafny.Sequence<char> l, Dafny.Sequence<char> dn, Dafny.Sequence<char> de, bool o)
  {
    Blood __this = this;
    __this.blood__id = id;
    __this.blood__type = b;
    __this.volume = v;
    __this.suitability = s;
    __this.use__by__date = u;
    __this.location = l;
    __this.donor__name = dn;
    __this.donor__email = de;
    __this.ordered = o;
  }
  public void OrderBlood()
  {
    Blood __this = this;
    __this.ordered = true;
  }
}

public partial class __default {
  public static void SumBloodVolume(Dafny.Sequence<Blood> bloods, out BigInteger sum)
  {
    // An empty sequence leaves sum at zero.
    sum = BigInteger.Zero;
    // The count is read once before the loop, and BigInteger addition cannot overflow however many
    // volumes are added.
    BigInteger _hi0 = new BigInteger((bloods).Count);
    for (BigInteger i = BigInteger.Zero; i < _hi0; i++) {
      sum = (sum) + (((bloods).Select(i)).volume);
    }
  }
  public static void Main() {
    Blood blood_1 = null;
    Blood __nw18 = new Blood();
    // Each record is built in two steps, allocation and then __ctor. Ids run from 1 to 3, and none
    // of the records starts out ordered.
    __nw18.__ctor(new BigInteger(1), new BloodType(new BloodType_AP()), new BigInteger(3), true, new BigInteger(100), Dafny.Sequence<char>.FromString("MELVITRA"), Dafny.Sequence<char>.FromString("John Doe"), Dafny.Sequence<char>.FromString("donor.one@mail.example"), false);
    blood_1 = __nw18;
    Blood blood_2 = null;
    Blood __nw19 = new Blood();
    __nw19.__ctor(new BigInteger(2), new BloodType(new BloodType_AN()), new BigInteger(4), true, new BigInteger(90), Dafny.Sequence<char>.FromString("MELVITRA"), Dafny.Sequence<char>.FromString("Steve Doe"), Dafny.Sequence<char>.FromString("donor.two@mail.example"), false);
    blood_2 = __nw19;
    Blood blood_3 = null;
    Blood __nw20 = new Blood();
    __nw20.__ctor(new BigInteger(3), new BloodType(new BloodType_BN()), new BigInteger(8), true, new BigInteger(70), Dafny.Sequence<char>.FromString("MELVITRA"), Dafny.Sequence<char>.FromString("Kate Doe"), Dafny.Sequence<char>.FromString("donor.three@mail.example"), false);
    blood_3 = __nw20;
    Dafny.Sequence<Blood> bloods = Dafny.Sequence<Blood>.Empty;
    // Replaces the empty initial sequence with the three records, in order.
    bloods = Dafny.Sequence<Blood>.FromElements(blood_1, blood_2, blood_3);
    BigInteger sum = BigInteger.Zero;
    BigInteger _out0;
    // With volumes 3, 4 and 8, the loop gives 3, then 7, then 15, so the program prints 15
    // followed by a newline. Use-by dates, locations and donor fields do not affect the result.
    SumBloodVolume(bloods, out _out0);
    sum = _out0;
    System.Console.Write(sum);
    System.Console.Write(Dafny.Sequence<char>.FromString("\n"));
  }
}
