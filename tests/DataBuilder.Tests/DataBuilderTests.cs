/*
 * Checks DataBuilder through its public calls. The helpers Write and Read each use a new
 * DataBuilder, and Fill gives every member a distinct non-default value, so a swapped or dropped
 * member shows up in AssertSameTree's field-by-field comparison. Round trips run for every Data
 * type, and fixed byte arrays pin the encoding in both directions. Further cases cover merging
 * into existing objects and refusing types outside the model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

using Data;

using Xunit;

/// <summary>
/// Writes, reads, merges and refuses through a new DataBuilder, as its callers do.
/// </summary>
public class DataBuilderTests {
    /// <summary>
    /// Derives from Package but is not defined in the model, so writing it as an array element must
    /// throw.
    /// </summary>
    private class SubPackage : Package { }

    /// <summary>
    /// Unrelated to the model, for the CanSerialize and Serialize refusals.
    /// </summary>
    private class Other { }

    /// <summary>
    /// xUnit makes a new class instance per test, so this starts at 0 each time; Fill increments it
    /// to keep ints, floats and strings distinct.
    /// </summary>
    private int counter;

    public static IEnumerable<object[]> DataTypes() {
        // Each type whose namespace is Data becomes one case of the round-trip theory.
        return typeof(Root).Assembly.GetTypes().Where(t => t.Namespace == "Data").Select(t => new object[] { t });
    }

    private static byte[] Write(object obj) {
        MemoryStream stream = new MemoryStream();
        new DataBuilder().Serialize(stream, obj);
        return stream.ToArray();
    }

    private static object Read(byte[] bytes, object existing, Type type) {
        return new DataBuilder().Deserialize(new MemoryStream(bytes), existing, type);
    }

    /// <summary>
    /// Builds an instance whose every member holds a value of its own, with two entries per array.
    /// </summary>
    private object Fill(Type type) {
        if(type == typeof(int)) return ++counter;
        // The added half puts a fractional part on every float, so a float narrowed to a whole
        // number would not compare equal.
        if(type == typeof(float)) return ++counter + 0.5f;
        // true is used because false is the default, which is not written.
        if(type == typeof(bool)) return true;
        if(type == typeof(string)) return "s" + ++counter;
        if(type.IsArray) {
            // Two entries per array show that both the count and the order of repeated fields
            // survive.
            Array array = Array.CreateInstance(type.GetElementType(), 2);
            for(int i = 0; i < array.Length; i++) array.SetValue(Fill(type.GetElementType()), i);
            return array;
        }
        // Data classes have implicit parameterless constructors, and none contains its own type,
        // so this recursion ends.
        object obj = Activator.CreateInstance(type);
        foreach(FieldInfo field in type.GetFields()) field.SetValue(obj, Fill(field.FieldType));
        return obj;
    }

    private static void AssertSameTree(object expected, object actual) {
        // Nulls, strings and primitives compare by value, and floats must match exactly.
        if(expected == null || expected is string || expected.GetType().IsPrimitive) {
            Assert.Equal(expected, actual);
        }else if(expected is Array array) {
            Array other = Assert.IsAssignableFrom<Array>(actual);
            Assert.Equal(array.Length, other.Length);
            for(int i = 0; i < array.Length; i++) AssertSameTree(array.GetValue(i), other.GetValue(i));
        }else {
            // IsType wants the exact type, so reading back a subclass or base class would fail
            // here.
            Assert.IsType(expected.GetType(), actual);
            foreach(FieldInfo field in expected.GetType().GetFields()) AssertSameTree(field.GetValue(expected), field.GetValue(actual));
        }
    }

    [Theory]
    [MemberData(nameof(DataTypes))]
    public void WritesAndReadsBackEveryMember(Type type) {
        object written = Fill(type);
        object read = Read(Write(written), null, type);
        Assert.NotSame(written, read);
        AssertSameTree(written, read);
    }

    [Fact]
    public void WritesTheFieldNumbersAndWireTypesOfTheContract() {
        // Only sumOfDistance and key are set, so the other Level members are defaults and must not
        // appear in the bytes.
        Level level = new Level { sumOfDistance = 1.5f, key = "L" };
        level.startPointArray = new[] { new DrawPoint { drawPointArray = new[] { 0, 2 } } };
        Package package = new Package { unlockCondition = new PackageUnlockCondition { starCount = 3 }, levelArray = new[] { level } };
        Root root = new Root { gameOption = new GameOption { key = "k" }, packageArray = new[] { package } };
        byte[] expected = {
            0x0A, 0x04, 0xA2, 0x06, 0x01, 0x6B,  // Root 1: GameOption, its key under 100
            0x12, 0x16,                          // Root 2: Package
            0x2A, 0x02, 0x10, 0x03,              // Package 5: PackageUnlockCondition, starCount under 2
            0x92, 0x03, 0x0F,                    // Package 50: Level
            0x2D, 0x00, 0x00, 0xC0, 0x3F,        // Level 5: 1.5f as fixed32
            0x3A, 0x04, 0x10, 0x00, 0x10, 0x02,  // Level 7: DrawPoint, its ints under 2 unpacked, the 0 kept
            0xA2, 0x06, 0x01, 0x4C };            // Level 100: key
        // An exact match, so any change to a field number, a wire type or the write order fails
        // this test.
        Assert.Equal(expected, Write(root));
    }

    [Fact]
    public void DropsDefaultsAndNullEntriesButKeepsEmptySubMessages() {
        // A Level holding only defaults writes no bytes at all.
        Assert.Empty(Write(new Level()));

        Root root = new Root { gameOption = new GameOption() };
        // The null in the middle is skipped when writing, so two packages come back.
        root.packageArray = new[] { new Package { packageName = "a" }, null, new Package { packageName = "b" } };
        Root read = (Root)Read(Write(root), null, typeof(Root));
        Assert.Equal(new[] { "a", "b" }, read.packageArray.Select(p => p.packageName));
        // An empty GameOption is still written as a sub-message, so it reads back non-null with
        // its key unset.
        Assert.NotNull(read.gameOption);
        Assert.Null(read.gameOption.key);
    }

    [Fact]
    public void ReadsFieldsInAnyOrderPackedIntsAndSkipsUnknownFields() {
        byte[] bytes = {
            0x92, 0x03, 0x18,                    // Package 50: Level
            0xA2, 0x06, 0x01, 0x4C,              // Level 100: key, first
            0x20, 0x07,                          // Level 4: unknown
            0x3A, 0x06, 0x10, 0x04, 0x12, 0x02, 0x05, 0x06,  // Level 7: DrawPoint, its ints under 2 unpacked, then packed
            0x18, 0x03,                          // Level 3: width
            0x3A, 0x02, 0x08, 0x09,              // Level 7 again: DrawPoint, value 9
            0xC2, 0x3E, 0x01, 0x78,              // Level 1000: unknown
            0x2A, 0x04, 0x08, 0x05, 0x10, 0x03 };// Package 5: PackageUnlockCondition, unknown 1, starCount 3
        // The bytes put fields out of number order and include unknown fields, which must be
        // skipped without failing.
        Package package = (Package)Read(bytes, null, typeof(Package));
        Level level = Assert.Single(package.levelArray);
        Assert.Equal("L", level.key);
        Assert.Equal(3, level.width);
        Assert.Equal(2, level.startPointArray.Length);
        // Unpacked and packed runs under one field concatenate into a single array, in order.
        Assert.Equal(new[] { 4, 5, 6 }, level.startPointArray[0].drawPointArray);
        // A repeated field met again appends a new element rather than replacing the earlier ones.
        Assert.Equal(9, level.startPointArray[1].value);
        Assert.Equal(3, package.unlockCondition.starCount);
    }

    [Fact]
    public void MergesIntoAnExistingRoot() {
        GameOption option = new GameOption { key = "old" };
        AchievementContainer achievement = new AchievementContainer { descOfAction = new[] { new StringForArray { str = "x" } } };
        Root existing = new Root { gameOption = option, achievement = achievement, packageArray = new[] { new Package { packageName = "a" } } };
        Root later = new Root { gameOption = new GameOption { key = "new" } };
        later.achievement = new AchievementContainer { descOfAction = new[] { new StringForArray { str = "y" } } };
        later.packageArray = new[] { new Package { packageName = "b" }, new Package { packageName = "c" } };

        // Read returns the existing instance it was given rather than a new one.
        Assert.Same(existing, Read(Write(later), existing, typeof(Root)));
        // Arrays append what was read after the entries already present.
        Assert.Equal(new[] { "a", "b", "c" }, existing.packageArray.Select(p => p.packageName));
        // Sub-messages merge into the object already held, and a scalar read replaces the old
        // value.
        Assert.Same(option, existing.gameOption);
        Assert.Equal("new", option.key);
        Assert.Same(achievement, existing.achievement);
        Assert.Equal(new[] { "x", "y" }, achievement.descOfAction.Select(s => s.str));
    }

    [Fact]
    public void MergesAnUnlockConditionMetTwice() {
        byte[] bytes = {
            0x2A, 0x05, 0x10, 0x03, 0x1A, 0x01, 0x41,  // Package 5: starCount 3, unlockPackageName "A"
            0x2A, 0x02, 0x10, 0x07 };                  // Package 5 again: starCount 7 alone
        Package package = (Package)Read(bytes, null, typeof(Package));
        // The second occurrence overwrites only starCount, and the name from the first survives.
        Assert.Equal(7, package.unlockCondition.starCount);
        Assert.Equal("A", package.unlockCondition.unlockPackageName);
    }

    [Fact]
    public void RefusesTypesOutsideTheModel() {
        DataBuilder model = new DataBuilder();
        Assert.True(model.IsDefined(typeof(Root)));
        Assert.True(model.CanSerialize(typeof(Root)));
        Assert.False(model.IsDefined(typeof(SubPackage)));
        Assert.False(model.CanSerialize(typeof(Other)));
        // The refusal reaches into arrays: a subclass element throws even though Root itself is
        // defined.
        Assert.Throws<InvalidOperationException>(() => Write(new Root { packageArray = new Package[] { new SubPackage() } }));
        Assert.Throws<InvalidOperationException>(() => Write(new Other()));
    }
}
