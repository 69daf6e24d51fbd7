/*
 * Exercises the program through xUnit tests. Main's console output is captured by swapping
 * Console.Out. SumBloodVolume is checked on three units and on an empty sequence. A Blood object
 * is checked field by field after __ctor and across repeated OrderBlood calls. The eight BloodType
 * values are checked for their names, order, equality and is_ flags.
 */
using System;
using System.IO;
using System.Linq;
using System.Numerics;
using Xunit;

public class ProgramTests {
  /// <summary>
  /// Builds a Blood with fixed suitability, date, location and donor details, so each test varies
  /// only id, type and volume.
  /// </summary>
  static Blood Unit(int id, BloodType type, int volume) {
    Blood blood = new Blood();
    blood.__ctor(new BigInteger(id), type, new BigInteger(volume), true, new BigInteger(100), Dafny.Sequence<char>.FromString("MELVITRA"), Dafny.Sequence<char>.FromString("Ann Doe"), Dafny.Sequence<char>.FromString("ann@mail.example"), false);
    return blood;
  }

  [Fact]
  public void MainPrintsTotalVolume() {
    TextWriter saved = Console.Out;
    StringWriter output = new StringWriter();
    Console.SetOut(output);
    // Console.Out is process-wide, so the finally restores it even if Main throws; otherwise later
    // output would still go into this StringWriter.
    try {
      __default.Main();
    } finally {
      Console.SetOut(saved);
    }
    // The comparison is exact, including a single "\n" line ending.
    Assert.Equal("15\n", output.ToString());
  }

  [Fact]
  public void SumBloodVolumeTotalsEveryUnit() {
    BloodType type = new BloodType(new BloodType_OP());
    BigInteger sum;
    // 5 + 7 + 11 = 23; the empty call below expects a total of zero.
    __default.SumBloodVolume(Dafny.Sequence<Blood>.FromElements(Unit(1, type, 5), Unit(2, type, 7), Unit(3, type, 11)), out sum);
    Assert.Equal(new BigInteger(23), sum);
    __default.SumBloodVolume(Dafny.Sequence<Blood>.Empty, out sum);
    Assert.Equal(BigInteger.Zero, sum);
  }

  [Fact]
  public void BloodHoldsItsValuesAndStaysOrdered() {
    Blood blood = new Blood();
    blood.__ctor(new BigInteger(7), new BloodType(new BloodType_ABN()), new BigInteger(9), false, new BigInteger(42), Dafny.Sequence<char>.FromString("WARD 3"), Dafny.Sequence<char>.FromString("Kate Doe"), Dafny.Sequence<char>.FromString("kate@mail.example"), false);
    Assert.Equal(new BigInteger(7), blood.blood__id);
    Assert.True(blood.blood__type.is_ABN);
    Assert.Equal(new BigInteger(9), blood.volume);
    Assert.False(blood.suitability);
    Assert.Equal(new BigInteger(42), blood.use__by__date);
    Assert.Equal("WARD 3", blood.location.ToString());
    Assert.Equal("Kate Doe", blood.donor__name.ToString());
    Assert.Equal("kate@mail.example", blood.donor__email.ToString());
    Assert.False(blood.ordered);
    blood.OrderBlood();
    Assert.True(blood.ordered);
    // A second call leaves ordered true, so ordering does not toggle.
    blood.OrderBlood();
    Assert.True(blood.ordered);
  }

  [Fact]
  public void BloodTypesAreDistinctAndInOrder() {
    string[] names = { "AP", "AN", "BP", "BN", "ABP", "ABN", "OP", "ON" };
    Func<BloodType, bool>[] checks = { t => t.is_AP, t => t.is_AN, t => t.is_BP, t => t.is_BN, t => t.is_ABP, t => t.is_ABN, t => t.is_OP, t => t.is_ON };
    BloodType[] all = BloodType.AllSingletonConstructors.ToArray();
    Assert.Equal(names.Select(n => "BloodType." + n), all.Select(t => t.ToString()));
    for (int i = 0; i < all.Length; i++) {
      for (int j = 0; j < all.Length; j++) {
        // Each value equals only itself, and only its own flag, in names order, holds for it.
        Assert.Equal(i == j, all[i].Equals(all[j]));
        Assert.Equal(i == j, checks[j](all[i]));
      }
    }
    // A default-constructed BloodType acts as the first case, AP, and equals all[0].
    BloodType unset = new BloodType();
    Assert.Equal("BloodType.AP", unset.ToString());
    Assert.True(unset.is_AP);
    Assert.Equal(all[0], unset);
  }
}
