namespace Data {
    /// <summary>
    /// Achievement or leaderboard entries with the descriptions of their actions.
    /// </summary>
    public class AchievementContainer {
        public StringForArray[] descOfAction;
        public AchievementElement[] actionArray;
    }

    /// <summary>
    /// One achievement: its store key, the action that earns it and that action's parameter.
    /// </summary>
    public class AchievementElement {
        public string appleAchievementKey;
        public string action;
        public string parameter;
    }

    /// <summary>
    /// What a daily puzzle draws from and what unlocks it.
    /// </summary>
    public class DailyPuzzleCondition {
        public int difficulty;
        public StringForArray[] packageNameArray;
        public int unlockStarCount;
        public string dailyPuzzleName;
        public string dailyPuzzleDescription;
    }

    /// <summary>
    /// A point of a level, with the points drawn from it.
    /// </summary>
    public class DrawPoint {
        public int value;
        public int[] drawPointArray;
    }

    /// <summary>
    /// A notification for an event, with the item it gives.
    /// </summary>
    public class EventNotification {
        public string uniqueKey;
        public string itemKey;
        public int itemCount;
        public string title;
        public string content;
        public string message;
        public bool isAndroid;
    }

    /// <summary>
    /// The balance values of the game's formulas.
    /// </summary>
    public class FormulaBalance {
        public KeyValue[] keyValueArray;
    }

    /// <summary>
    /// The game's options.
    /// </summary>
    public class GameOption {
        public string key;
    }

    /// <summary>
    /// A hint: two source dots, a destination dot and a color.
    /// </summary>
    public class HintData {
        public int srcDotIndex1;
        public int srcDotIndex2;
        public int dstDotIndex;
        public int color;
    }

    /// <summary>
    /// A bundle sold in the store and the items it holds.
    /// </summary>
    public class IAPBundledProduction {
        public string bundledItemKey;
        public StringIntPair[] innerItemArray;
    }

    /// <summary>
    /// The inventory entries of one item type.
    /// </summary>
    public class IngameInventoryList {
        public string itemType;
        public InventoryReference[] invenReferenceArray;
    }

    /// <summary>
    /// An item and its place in the inventory.
    /// </summary>
    public class InventoryReference {
        public string itemKey;
        public int itemIndex;
    }

    /// <summary>
    /// One balance value, with its description and push texts.
    /// </summary>
    public class KeyValue {
        public int key;
        public float value;
        public string description;
        public string pushTitle;
        public string pushMessage;
    }

    /// <summary>
    /// One puzzle: its size, its points, its answer and its hints.
    /// </summary>
    public class Level {
        public int levelIndex;
        public int height;
        public int width;
        public float sumOfDistance;
        public float sumOfArea;
        public DrawPoint[] startPointArray;
        public DrawPoint[] answerPointArray;
        public HintData[] hintDataArray;
        public bool canBeReceivedGift;
        public int artLevelProperty;
        public string key;
    }

    /// <summary>
    /// A package of levels and what unlocks it.
    /// </summary>
    public class Package {
        public string packageName;
        public int page;
        public string description;
        public bool listedOnPackageScene;
        public PackageUnlockCondition unlockCondition;
        public Level[] levelArray;
        public string key;
    }

    /// <summary>
    /// The stars, or the package, that unlock a package.
    /// </summary>
    public class PackageUnlockCondition {
        public int starCount;
        public string unlockPackageName;
    }

    /// <summary>
    /// The reward for a day of attendance.
    /// </summary>
    public class RewardedInAppItem {
        public int attendedDay;
        public StringIntPair[] reward;
        public string key;
    }

    /// <summary>
    /// The top of the tuning data.
    /// </summary>
    public class Root {
        public GameOption gameOption;
        public Package[] packageArray;
        public FormulaBalance formulaBalance;
        public SevenDayReward sevenDayReward;
        public StorePopupItem[] storePopupItemArray;
        public EventNotification[] eventNotificationArray;
        public DailyPuzzleCondition[] dailyPuzzle;
        public AchievementContainer achievement;
        public AchievementContainer leaderboard;
        public IngameInventoryList[] inventoryArray;
        public IAPBundledProduction[] bundleArray;
        public RewardedInAppItem[] rewardArray;
    }

    /// <summary>
    /// The rewards of seven days in a row.
    /// </summary>
    public class SevenDayReward {
        public SevenDayRewardPerDay[] rewardArray;
    }

    /// <summary>
    /// One day's reward, with its description and push texts.
    /// </summary>
    public class SevenDayRewardPerDay {
        public string itemKey;
        public int itemCount;
        public string description;
        public string pushTitle;
        public string pushMessage;
    }

    /// <summary>
    /// An item shown in the store's popup.
    /// </summary>
    public class StorePopupItem {
        public string itemKey;
        public int itemType;
        public string displayName;
    }

    /// <summary>
    /// One string, so that it can be an array element.
    /// </summary>
    public class StringForArray {
        public string str;
    }

    /// <summary>
    /// A string with a count.
    /// </summary>
    public class StringIntPair {
        public string str;
        public int v;
    }
}
