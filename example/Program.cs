/*
 * Builds a Root with one package of two levels and writes it through DataBuilder into a memory
 * stream. It then reads a new Root back from that stream and prints the copy: its option key, each
 * package's name, page, key and unlock condition, and each level's size, key and counts.
 */
using System;
using System.IO;

using Data;

/// <summary>
/// Writes a small tuning tree with DataBuilder, reads it back and prints the copy.
/// </summary>
public static class Program {
    public static void Main() {
        Root root = new Root();
        root.gameOption = new GameOption { key = "default" };
        Level first = new Level { levelIndex = 1, width = 3, height = 3, key = "level-1" };
        first.startPointArray = new[] { new DrawPoint { value = 0, drawPointArray = new[] { 1, 3 } } };
        first.hintDataArray = new[] { new HintData { srcDotIndex1 = 0, srcDotIndex2 = 1, dstDotIndex = 3, color = 2 } };
        Level second = new Level { levelIndex = 2, width = 4, height = 4, key = "level-2" };
        second.startPointArray = new[] { new DrawPoint { value = 5, drawPointArray = new[] { 6 } } };
        Package package = new Package { packageName = "Beginner", page = 1, key = "pkg-1" };
        package.unlockCondition = new PackageUnlockCondition { starCount = 10, unlockPackageName = "Tutorial" };
        package.levelArray = new[] { first, second };
        root.packageArray = new[] { package };

        DataBuilder model = new DataBuilder();
        MemoryStream stream = new MemoryStream();
        model.Serialize(stream, root);
        Console.WriteLine("wrote " + stream.Length + " bytes");

        // Writing leaves the position at the end of the stream, so without this rewind the read
        // would start past every written byte.
        stream.Position = 0;
        // A null existing object asks for a new Root rather than a merge into one, and
        // typeof(Root) names the type to build.
        Root copy = (Root)model.Deserialize(stream, null, typeof(Root));
        Console.WriteLine("game option: " + copy.gameOption.key);
        foreach(Package p in copy.packageArray) {
            Console.WriteLine("package " + p.packageName + " (page " + p.page + ", key " + p.key + "), unlocked by "
                + p.unlockCondition.starCount + " stars or " + p.unlockCondition.unlockPackageName);
            foreach(Level l in p.levelArray) {
                // The second level is given no hints, so its copy's hint array can come back null;
                // the null-conditional and the fallback of 0 keep the count from throwing.
                Console.WriteLine("  level " + l.levelIndex + " " + l.width + "x" + l.height + " (" + l.key + "): "
                    + l.startPointArray.Length + " start point(s), " + (l.hintDataArray?.Length ?? 0) + " hint(s)");
            }
        }
    }
}
