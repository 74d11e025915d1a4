using System;
using System.Collections.Generic;

using Data;

using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable CS1591, CS0612, CS3021

/// <summary>
/// TypeModel with one Write and one Read per data type, reached through the integer keys in
/// knownTypes. Writes emit fields in ascending number order; reads accept any order.
/// </summary>
public sealed class DataBuilder : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Maps each handled type to the key that Serialize and Deserialize switch on. It is filled
    /// once in the static constructor and only read afterwards.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<Type, int> knownTypes;
    
    /// <summary>
    /// Writes descOfAction as field 1 and actionArray as field 2, each element as its own
    /// sub-message. Each array is written as one contiguous run, which is the shape Read consumes
    /// in a single pass.
    /// </summary>
    private static void Write(AchievementContainer obj, ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted, and a subclass instance throws. Nothing identifying a
        // subtype is written, so Read could only rebuild the base type.
        if(obj.GetType() != typeof(AchievementContainer)) ThrowUnexpectedSubtype(typeof(AchievementContainer), obj.GetType());
        StringForArray[] val = obj.@descOfAction;
        if(val != null) {
            foreach(var item in val) {
                // Null entries are skipped, so an array shrinks on a round trip: [a, null, b]
                // reads back as [a, b], and later indices move down by one.
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    // The element becomes a length-delimited block whose length is known only
                    // after Write returns. StartSubItem and EndSubItem must therefore stay paired
                    // around the nested Write with the same token.
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        AchievementElement[] val1 = obj.@actionArray;
        if(val1 != null) {
            foreach(var item1 in val1) {
                if(item1 != null) {
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item1, dest);
                    Write(item1, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
    }
    
    /// <summary>
    /// Reads an AchievementContainer, appending to any arrays already held by obj.
    /// </summary>
    private static AchievementContainer Read(AchievementContainer obj, ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends the
        // loop.
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    // The instance is created only when the first field arrives, so an object
                    // supplied by the caller is filled in place.
                    if(obj == null) {
                        obj = new AchievementContainer();
                        // NoteObject hands the new instance to the reader before any field is
                        // read, for protobuf-net's object reference tracking.
                        ProtoReader.NoteObject(obj, source);
                    }
                    StringForArray[] val = obj.@descOfAction;
                    List<StringForArray> list = new List<StringForArray>();
                    // A do-while is needed because the outer ReadFieldHeader has already consumed
                    // the first element's header. TryReadFieldHeader consumes the next header only
                    // if it has the same field number. Otherwise it leaves the header for the
                    // outer loop, so one pass of this case reads one contiguous run.
                    do {
                        // StartSubItem reads the length prefix and limits the nested Read to that
                        // many bytes. EndSubItem checks that the nested message was consumed
                        // exactly before the outer loop resumes.
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passing null makes every element a fresh instance rather than a merge
                        // into an existing one.
                        StringForArray item = Read((StringForArray)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while(source.TryReadFieldHeader(1));
                    int num2;
                    if(val == null) {
                        num2 = 0;
                    }else {
                        num2 = val.Length;
                    }
                    // Each run of field 1 is appended to what the array already holds; it never
                    // replaces it. Example: an existing array of 2 plus 3 elements on the wire
                    // gives a new array of 5, with the old entries at 0 and 1 and the new ones at
                    // 2 to 4. A field split into two runs by other fields is read as two runs and
                    // concatenated in wire order.
                    StringForArray[] val2 = new StringForArray[num2 + list.Count];
                    if(num2 != 0) {
                        val.CopyTo(val2, 0);
                    }
                    list.CopyTo(val2, num2);
                    if(val2 != null) {
                        obj.@descOfAction = val2;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new AchievementContainer();
                        ProtoReader.NoteObject(obj, source);
                    }
                    AchievementElement[] val4 = obj.@actionArray;
                    List<AchievementElement> list2 = new List<AchievementElement>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        AchievementElement item = Read((AchievementElement)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list2.Add(item);
                    } while(source.TryReadFieldHeader(2));
                    int num3;
                    if(val4 == null) {
                        num3 = 0;
                    }else {
                        num3 = val4.Length;
                    }
                    // Appends to any existing actionArray under the same rule as field 1.
                    AchievementElement[] val5 = new AchievementElement[num3 + list2.Count];
                    if(num3 != 0) {
                        val4.CopyTo(val5, 0);
                    }
                    list2.CopyTo(val5, num3);
                    if(val5 != null) {
                        obj.@actionArray = val5;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new AchievementContainer();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // Unknown field numbers are skipped rather than rejected, so data carrying
                    // fields this model lacks still loads. Those values are dropped and are not
                    // written back.
                    source.SkipField();
                    break;
            }
        }
        // An empty message, or one made only of skipped fields, still produces an instance here.
        // Read therefore never returns null, and a present but empty sub-message reads back as an
        // object with default members.
        if(obj == null) {
            obj = new AchievementContainer();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes the three strings as fields 1 to 3; null members are omitted, while an empty string
    /// is written with zero length.
    /// </summary>
    private static void Write(AchievementElement obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(AchievementElement)) ThrowUnexpectedSubtype(typeof(AchievementElement), obj.GetType());
        string val = obj.@appleAchievementKey;
        if(val != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val, dest);
        }
        string val1 = obj.@action;
        if(val1 != null) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val1, dest);
        }
        string val2 = obj.@parameter;
        if(val2 != null) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val2, dest);
        }
    }
    
    /// <summary>
    /// Reads an AchievementElement; a repeated string field keeps the last value.
    /// </summary>
    private static AchievementElement Read(AchievementElement obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            string val;
            switch(num) {
                case 1:
                    if(obj == null) {
                        obj = new AchievementElement();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if(val != null) {
                        obj.@appleAchievementKey = val;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new AchievementElement();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if(val != null) {
                        obj.@action = val;
                    }
                    break;
                case 3:
                    if(obj == null) {
                        obj = new AchievementElement();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if(val != null) {
                        obj.@parameter = val;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new AchievementElement();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new AchievementElement();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes difficulty, packageNameArray, unlockStarCount, dailyPuzzleName and
    /// dailyPuzzleDescription as fields 1 to 5, omitting zeros and nulls.
    /// </summary>
    private static void Write(DailyPuzzleCondition obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(DailyPuzzleCondition)) ThrowUnexpectedSubtype(typeof(DailyPuzzleCondition), obj.GetType());
        int val = obj.@difficulty;
        // Zero is the default and leaves no bytes; on read, an absent field keeps whatever the new
        // instance already holds. A negative int goes out as a 10-byte varint under WriteInt32, so
        // -1 costs 10 bytes while 1 costs 1.
        if(val != 0) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        StringForArray[] val1 = obj.@packageNameArray;
        if(val1 != null) {
            foreach(var item in val1) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        int val2 = obj.@unlockStarCount;
        if(val2 != 0) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val2, dest);
        }
        string val3 = obj.@dailyPuzzleName;
        if(val3 != null) {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val3, dest);
        }
        string val4 = obj.@dailyPuzzleDescription;
        if(val4 != null) {
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val4, dest);
        }
    }
    
    /// <summary>
    /// Reads a DailyPuzzleCondition; packageNameArray grows by appending, and scalars keep the last
    /// value.
    /// </summary>
    private static DailyPuzzleCondition Read(DailyPuzzleCondition obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            int val;
            switch(num) {
                case 1:
                    if(obj == null) {
                        obj = new DailyPuzzleCondition();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    // If field 1 appears more than once, the last value read wins.
                    obj.@difficulty = val;
                    break;
                case 2:
                    if(obj == null) {
                        obj = new DailyPuzzleCondition();
                        ProtoReader.NoteObject(obj, source);
                    }
                    StringForArray[] val1 = obj.@packageNameArray;
                    List<StringForArray> list = new List<StringForArray>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        StringForArray item = Read((StringForArray)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while(source.TryReadFieldHeader(2));
                    int num2;
                    if(val1 == null) {
                        num2 = 0;
                    }else {
                        num2 = val1.Length;
                    }
                    // New package names go after any already in packageNameArray.
                    StringForArray[] val2 = new StringForArray[num2 + list.Count];
                    if(num2 != 0) {
                        val1.CopyTo(val2, 0);
                    }
                    list.CopyTo(val2, num2);
                    if(val2 != null) {
                        obj.@packageNameArray = val2;
                    }
                    break;
                case 3:
                    if(obj == null) {
                        obj = new DailyPuzzleCondition();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.@unlockStarCount = val;
                    break;
                case 4:
                    if(obj == null) {
                        obj = new DailyPuzzleCondition();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string val4 = source.ReadString();
                    if(val4 != null) {
                        obj.@dailyPuzzleName = val4;
                    }
                    break;
                case 5:
                    if(obj == null) {
                        obj = new DailyPuzzleCondition();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string val5 = source.ReadString();
                    if(val5 != null) {
                        obj.@dailyPuzzleDescription = val5;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new DailyPuzzleCondition();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new DailyPuzzleCondition();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes value as field 1 and every entry of drawPointArray as field 2. Zero entries inside
    /// the array are still written, so the array keeps its length and order.
    /// </summary>
    private static void Write(DrawPoint obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(DrawPoint)) ThrowUnexpectedSubtype(typeof(DrawPoint), obj.GetType());
        int val = obj.@value;
        if(val != 0) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        int[] val1 = obj.@drawPointArray;
        if(val1 != null) {
            foreach(var item in val1) {
                // Each value gets its own header (the unpacked form). For field 2 this costs one
                // header byte per element over the packed form that Read also accepts.
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(item, dest);
            }
        }
    }
    
    /// <summary>
    /// Reads a DrawPoint, taking field 2 in either the unpacked or the packed form.
    /// </summary>
    private static DrawPoint Read(DrawPoint obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    if(obj == null) {
                        obj = new DrawPoint();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int val = source.ReadInt32();
                    obj.@value = val;
                    break;
                case 2:
                    if(obj == null) {
                        obj = new DrawPoint();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int[] val1 = obj.@drawPointArray;
                    List<int> list = new List<int>();
                    // The writer always emits field 2 as one header per value, but this branch
                    // also accepts the packed form, where every value sits in one length-delimited
                    // block (wire type String). There, HasSubValue keeps reading varints until the
                    // block's end. Three packed values and three separate entries therefore both
                    // yield three ints, in wire order. One run may mix the two forms, so the wire
                    // type is checked again for each header of field 2.
                    do {
                        if(source.WireType != ProtoBuf.WireType.String) {
                            list.Add(source.ReadInt32());
                        }else {
                            ProtoBuf.SubItemToken actualBuffer = ProtoReader.StartSubItem(source);
                            while(ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                                list.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(actualBuffer, source);
                        }
                    } while(source.TryReadFieldHeader(2));
                    int num2;
                    if(val1 == null) {
                        num2 = 0;
                    }else {
                        num2 = val1.Length;
                    }
                    // Old points stay first and newly read ones follow. Example: 4 existing plus 2
                    // read gives 6.
                    int[] val2 = new int[num2 + list.Count];
                    if(num2 != 0) {
                        val1.CopyTo(val2, 0);
                    }
                    list.CopyTo(val2, num2);
                    if(val2 != null) {
                        obj.@drawPointArray = val2;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new DrawPoint();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new DrawPoint();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes the notification's fields 1 to 7, omitting null strings, a zero itemCount and a false
    /// isAndroid.
    /// </summary>
    private static void Write(EventNotification obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(EventNotification)) ThrowUnexpectedSubtype(typeof(EventNotification), obj.GetType());
        string val = obj.@uniqueKey;
        if(val != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val, dest);
        }
        string val1 = obj.@itemKey;
        if(val1 != null) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val1, dest);
        }
        int val2 = obj.@itemCount;
        if(val2 != 0) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val2, dest);
        }
        string val3 = obj.@title;
        if(val3 != null) {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val3, dest);
        }
        string val4 = obj.@content;
        if(val4 != null) {
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val4, dest);
        }
        string val5 = obj.@message;
        if(val5 != null) {
            ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val5, dest);
        }
        bool val6 = obj.@isAndroid;
        // Only true is written. False leaves no bytes and reads back as whatever the new instance
        // holds.
        if(val6) {
            ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(val6, dest);
        }
    }
    
    /// <summary>
    /// Reads an EventNotification; each field keeps the last value seen.
    /// </summary>
    private static EventNotification Read(EventNotification obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            string val;
            switch(num) {
                case 1:
                    if(obj == null) {
                        obj = new EventNotification();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if(val != null) {
                        obj.@uniqueKey = val;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new EventNotification();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if(val != null) {
                        obj.@itemKey = val;
                    }
                    break;
                case 3:
                    if(obj == null) {
                        obj = new EventNotification();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int val1 = source.ReadInt32();
                    obj.@itemCount = val1;
                    break;
                case 4:
                    if(obj == null) {
                        obj = new EventNotification();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if(val != null) {
                        obj.@title = val;
                    }
                    break;
                case 5:
                    if(obj == null) {
                        obj = new EventNotification();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if(val != null) {
                        obj.@content = val;
                    }
                    break;
                case 6:
                    if(obj == null) {
                        obj = new EventNotification();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if(val != null) {
                        obj.@message = val;
                    }
                    break;
                case 7:
                    if(obj == null) {
                        obj = new EventNotification();
                        ProtoReader.NoteObject(obj, source);
                    }
                    bool val2 = source.ReadBoolean();
                    obj.@isAndroid = val2;
                    break;
                default:
                    if(obj == null) {
                        obj = new EventNotification();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new EventNotification();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes each non-null KeyValue as its own field 1 sub-message.
    /// </summary>
    private static void Write(FormulaBalance obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(FormulaBalance)) ThrowUnexpectedSubtype(typeof(FormulaBalance), obj.GetType());
        KeyValue[] val = obj.@keyValueArray;
        if(val != null) {
            foreach(var item in val) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
    }
    
    /// <summary>
    /// Reads a FormulaBalance, appending KeyValue entries after any already present.
    /// </summary>
    private static FormulaBalance Read(FormulaBalance obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    if(obj == null) {
                        obj = new FormulaBalance();
                        ProtoReader.NoteObject(obj, source);
                    }
                    KeyValue[] val = obj.@keyValueArray;
                    List<KeyValue> list = new List<KeyValue>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        KeyValue item = Read((KeyValue)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while(source.TryReadFieldHeader(1));
                    int num2;
                    if(val == null) {
                        num2 = 0;
                    }else {
                        num2 = val.Length;
                    }
                    // Appends to the existing keyValueArray rather than replacing it.
                    KeyValue[] val1 = new KeyValue[num2 + list.Count];
                    if(num2 != 0) {
                        val.CopyTo(val1, 0);
                    }
                    list.CopyTo(val1, num2);
                    if(val1 != null) {
                        obj.@keyValueArray = val1;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new FormulaBalance();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new FormulaBalance();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes only the key, under field 100. With a null key the sub-message is empty but is still
    /// present in Root.
    /// </summary>
    private static void Write(GameOption obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(GameOption)) ThrowUnexpectedSubtype(typeof(GameOption), obj.GetType());
        string val = obj.@key;
        if(val != null) {
            ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val, dest);
        }
    }
    
    /// <summary>
    /// Reads a GameOption, whose only known field is 100.
    /// </summary>
    private static GameOption Read(GameOption obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 100:
                    if(obj == null) {
                        obj = new GameOption();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string val = source.ReadString();
                    if(val != null) {
                        obj.@key = val;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new GameOption();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new GameOption();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes the two source indices, the destination index and the color as fields 1 to 4. An
    /// index of 0 is omitted and reads back as the instance's default.
    /// </summary>
    private static void Write(HintData obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(HintData)) ThrowUnexpectedSubtype(typeof(HintData), obj.GetType());
        int val = obj.@srcDotIndex1;
        if(val != 0) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        int val1 = obj.@srcDotIndex2;
        if(val1 != 0) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val1, dest);
        }
        int val2 = obj.@dstDotIndex;
        if(val2 != 0) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val2, dest);
        }
        int val3 = obj.@color;
        if(val3 != 0) {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val3, dest);
        }
    }
    
    /// <summary>
    /// Reads a HintData; each index keeps the last value seen.
    /// </summary>
    private static HintData Read(HintData obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            int val;
            switch(num) {
                case 1:
                    if(obj == null) {
                        obj = new HintData();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.@srcDotIndex1 = val;
                    break;
                case 2:
                    if(obj == null) {
                        obj = new HintData();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.@srcDotIndex2 = val;
                    break;
                case 3:
                    if(obj == null) {
                        obj = new HintData();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.@dstDotIndex = val;
                    break;
                case 4:
                    if(obj == null) {
                        obj = new HintData();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.@color = val;
                    break;
                default:
                    if(obj == null) {
                        obj = new HintData();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new HintData();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes bundledItemKey as field 1 and each non-null inner pair as field 2.
    /// </summary>
    private static void Write(IAPBundledProduction obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(IAPBundledProduction)) ThrowUnexpectedSubtype(typeof(IAPBundledProduction), obj.GetType());
        string val = obj.@bundledItemKey;
        if(val != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val, dest);
        }
        StringIntPair[] val1 = obj.@innerItemArray;
        if(val1 != null) {
            foreach(var item in val1) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
    }
    
    /// <summary>
    /// Reads an IAPBundledProduction, appending inner pairs after any existing ones.
    /// </summary>
    private static IAPBundledProduction Read(IAPBundledProduction obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    if(obj == null) {
                        obj = new IAPBundledProduction();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string val = source.ReadString();
                    if(val != null) {
                        obj.@bundledItemKey = val;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new IAPBundledProduction();
                        ProtoReader.NoteObject(obj, source);
                    }
                    StringIntPair[] val1 = obj.@innerItemArray;
                    List<StringIntPair> list = new List<StringIntPair>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        StringIntPair item = Read((StringIntPair)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while(source.TryReadFieldHeader(2));
                    int num2;
                    if(val1 == null) {
                        num2 = 0;
                    }else {
                        num2 = val1.Length;
                    }
                    // Appends to innerItemArray, keeping the existing pairs first.
                    StringIntPair[] val2 = new StringIntPair[num2 + list.Count];
                    if(num2 != 0) {
                        val1.CopyTo(val2, 0);
                    }
                    list.CopyTo(val2, num2);
                    if(val2 != null) {
                        obj.@innerItemArray = val2;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new IAPBundledProduction();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new IAPBundledProduction();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes itemType as field 1 and each non-null reference as field 2.
    /// </summary>
    private static void Write(IngameInventoryList obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(IngameInventoryList)) ThrowUnexpectedSubtype(typeof(IngameInventoryList), obj.GetType());
        string val = obj.@itemType;
        if(val != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val, dest);
        }
        InventoryReference[] val1 = obj.@invenReferenceArray;
        if(val1 != null) {
            foreach(var item in val1) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
    }
    
    /// <summary>
    /// Reads an IngameInventoryList, appending references.
    /// </summary>
    private static IngameInventoryList Read(IngameInventoryList obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    if(obj == null) {
                        obj = new IngameInventoryList();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string val = source.ReadString();
                    if(val != null) {
                        obj.@itemType = val;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new IngameInventoryList();
                        ProtoReader.NoteObject(obj, source);
                    }
                    InventoryReference[] val1 = obj.@invenReferenceArray;
                    List<InventoryReference> list = new List<InventoryReference>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        InventoryReference item = Read((InventoryReference)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while(source.TryReadFieldHeader(2));
                    int num2;
                    if(val1 == null) {
                        num2 = 0;
                    }else {
                        num2 = val1.Length;
                    }
                    // Appends to invenReferenceArray in wire order.
                    InventoryReference[] val2 = new InventoryReference[num2 + list.Count];
                    if(num2 != 0) {
                        val1.CopyTo(val2, 0);
                    }
                    list.CopyTo(val2, num2);
                    if(val2 != null) {
                        obj.@invenReferenceArray = val2;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new IngameInventoryList();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new IngameInventoryList();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes itemKey as field 1 and itemIndex as field 2. An index of 0 is omitted and reads back
    /// as the instance's default.
    /// </summary>
    private static void Write(InventoryReference obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(InventoryReference)) ThrowUnexpectedSubtype(typeof(InventoryReference), obj.GetType());
        string val = obj.@itemKey;
        if(val != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val, dest);
        }
        int val1 = obj.@itemIndex;
        if(val1 != 0) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val1, dest);
        }
    }
    
    /// <summary>
    /// Reads an InventoryReference.
    /// </summary>
    private static InventoryReference Read(InventoryReference obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    if(obj == null) {
                        obj = new InventoryReference();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string val = source.ReadString();
                    if(val != null) {
                        obj.@itemKey = val;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new InventoryReference();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int val1 = source.ReadInt32();
                    obj.@itemIndex = val1;
                    break;
                default:
                    if(obj == null) {
                        obj = new InventoryReference();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new InventoryReference();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes an int key, a float value under Fixed32, and three strings, as fields 1 to 5.
    /// </summary>
    private static void Write(KeyValue obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(KeyValue)) ThrowUnexpectedSubtype(typeof(KeyValue), obj.GetType());
        int val = obj.@key;
        if(val != 0) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        float val1 = obj.@value;
        // The float is written only when it compares unequal to zero. -0.0 compares equal and is
        // omitted, so it reads back as the new instance's default. NaN compares unequal and is
        // written, taking 4 bytes under Fixed32.
        if(val1 != 0) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(val1, dest);
        }
        string val2 = obj.@description;
        if(val2 != null) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val2, dest);
        }
        string val3 = obj.@pushTitle;
        if(val3 != null) {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val3, dest);
        }
        string val4 = obj.@pushMessage;
        if(val4 != null) {
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val4, dest);
        }
    }
    
    /// <summary>
    /// Reads a KeyValue; field 2 must arrive as a 4-byte fixed value to match ReadSingle.
    /// </summary>
    private static KeyValue Read(KeyValue obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            int val;
            switch(num) {
                case 1:
                    if(obj == null) {
                        obj = new KeyValue();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.@key = val;
                    break;
                case 2:
                    if(obj == null) {
                        obj = new KeyValue();
                        ProtoReader.NoteObject(obj, source);
                    }
                    float val1 = source.ReadSingle();
                    obj.@value = val1;
                    break;
                case 3:
                    if(obj == null) {
                        obj = new KeyValue();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string val2 = source.ReadString();
                    if(val2 != null) {
                        obj.@description = val2;
                    }
                    break;
                case 4:
                    if(obj == null) {
                        obj = new KeyValue();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string val3 = source.ReadString();
                    if(val3 != null) {
                        obj.@pushTitle = val3;
                    }
                    break;
                case 5:
                    if(obj == null) {
                        obj = new KeyValue();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string val4 = source.ReadString();
                    if(val4 != null) {
                        obj.@pushMessage = val4;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new KeyValue();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new KeyValue();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes a Level: scalars, then the start points, answer points and hints as repeated
    /// sub-messages, then the key.
    /// </summary>
    private static void Write(Level obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(Level)) ThrowUnexpectedSubtype(typeof(Level), obj.GetType());
        int val = obj.@levelIndex;
        if(val != 0) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        int val1 = obj.@height;
        if(val1 != 0) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val1, dest);
        }
        int val2 = obj.@width;
        if(val2 != 0) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val2, dest);
        }
        // sumOfDistance and sumOfArea take a fixed 4 bytes each when present, and the float's bits
        // come back unchanged.
        float val3 = obj.@sumOfDistance;
        if(val3 != 0) {
            // Level writes no field 4; if data carries one, Read skips it in the default case.
            // Field numbers are the wire contract: renumbering one here and in Read makes existing
            // data land in another member or be dropped.
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(val3, dest);
        }
        float val4 = obj.@sumOfArea;
        if(val4 != 0) {
            ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(val4, dest);
        }
        DrawPoint[] val5 = obj.@startPointArray;
        if(val5 != null) {
            foreach(var item in val5) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        DrawPoint[] val6 = obj.@answerPointArray;
        if(val6 != null) {
            foreach(var item1 in val6) {
                if(item1 != null) {
                    ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item1, dest);
                    Write(item1, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        HintData[] val7 = obj.@hintDataArray;
        if(val7 != null) {
            foreach(var item2 in val7) {
                if(item2 != null) {
                    ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item2, dest);
                    Write(item2, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        bool val8 = obj.@canBeReceivedGift;
        if(val8) {
            ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(val8, dest);
        }
        int val9 = obj.@artLevelProperty;
        if(val9 != 0) {
            ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val9, dest);
        }
        string val10 = obj.@key;
        if(val10 != null) {
            // The key sits under field 100, as it does for Package, RewardedInAppItem and
            // GameOption. Each Read has a matching case 100.
            ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val10, dest);
        }
    }
    
    /// <summary>
    /// Reads a Level, appending the three arrays and keeping the last value of each scalar.
    /// </summary>
    private static Level Read(Level obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            int val;
            switch(num) {
                case 1:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.@levelIndex = val;
                    break;
                case 2:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.@height = val;
                    break;
                case 3:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.@width = val;
                    break;
                case 5:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    float val1 = source.ReadSingle();
                    obj.@sumOfDistance = val1;
                    break;
                case 6:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    float val2 = source.ReadSingle();
                    obj.@sumOfArea = val2;
                    break;
                case 7:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    DrawPoint[] val3 = obj.@startPointArray;
                    List<DrawPoint> list = new List<DrawPoint>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        DrawPoint item = Read((DrawPoint)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while(source.TryReadFieldHeader(7));
                    int num2;
                    if(val3 == null) {
                        num2 = 0;
                    }else {
                        num2 = val3.Length;
                    }
                    // Start points append in wire order after any existing ones.
                    DrawPoint[] val4 = new DrawPoint[num2 + list.Count];
                    if(num2 != 0) {
                        val3.CopyTo(val4, 0);
                    }
                    list.CopyTo(val4, num2);
                    if(val4 != null) {
                        obj.@startPointArray = val4;
                    }
                    break;
                case 8:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    DrawPoint[] val6 = obj.@answerPointArray;
                    List<DrawPoint> list1 = new List<DrawPoint>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        DrawPoint item = Read((DrawPoint)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list1.Add(item);
                    } while(source.TryReadFieldHeader(8));
                    int num3;
                    if(val6 == null) {
                        num3 = 0;
                    }else {
                        num3 = val6.Length;
                    }
                    // Answer points append independently of the start points, since each has its
                    // own field number.
                    DrawPoint[] val7 = new DrawPoint[num3 + list1.Count];
                    if(num3 != 0) {
                        val6.CopyTo(val7, 0);
                    }
                    list1.CopyTo(val7, num3);
                    if(val7 != null) {
                        obj.@answerPointArray = val7;
                    }
                    break;
                case 9:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    HintData[] val9 = obj.@hintDataArray;
                    List<HintData> list2 = new List<HintData>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        HintData item = Read((HintData)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list2.Add(item);
                    } while(source.TryReadFieldHeader(9));
                    int num4;
                    if(val9 == null) {
                        num4 = 0;
                    }else {
                        num4 = val9.Length;
                    }
                    // Hints append after any existing hintDataArray entries.
                    HintData[] val10 = new HintData[num4 + list2.Count];
                    if(num4 != 0) {
                        val9.CopyTo(val10, 0);
                    }
                    list2.CopyTo(val10, num4);
                    if(val10 != null) {
                        obj.@hintDataArray = val10;
                    }
                    break;
                case 10:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    bool val12 = source.ReadBoolean();
                    obj.@canBeReceivedGift = val12;
                    break;
                case 11:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.@artLevelProperty = val;
                    break;
                case 100:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string val13 = source.ReadString();
                    if(val13 != null) {
                        obj.@key = val13;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new Level();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes a Package: name, page, description and listing flag, the unlock condition as field 5,
    /// its levels as field 50, and the key as field 100.
    /// </summary>
    private static void Write(Package obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(Package)) ThrowUnexpectedSubtype(typeof(Package), obj.GetType());
        string val = obj.@packageName;
        if(val != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val, dest);
        }
        int val1 = obj.@page;
        if(val1 != 0) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val1, dest);
        }
        string val2 = obj.@description;
        if(val2 != null) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val2, dest);
        }
        bool val3 = obj.@listedOnPackageScene;
        if(val3) {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(val3, dest);
        }
        PackageUnlockCondition val4 = obj.@unlockCondition;
        if(val4 != null) {
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(val4, dest);
            Write(val4, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        Level[] val5 = obj.@levelArray;
        if(val5 != null) {
            foreach(var item in val5) {
                if(item != null) {
                    // Levels use field 50. Read must use the same number both in its case label
                    // and in TryReadFieldHeader(50), or a run of levels is cut after its first
                    // element.
                    ProtoWriter.WriteFieldHeader(50, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        string val6 = obj.@key;
        if(val6 != null) {
            ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val6, dest);
        }
    }
    
    /// <summary>
    /// Reads a Package; levels append, and the unlock condition merges into any existing one.
    /// </summary>
    private static Package Read(Package obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            int val;
            switch(num) {
                case 1:
                    if(obj == null) {
                        obj = new Package();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string val1 = source.ReadString();
                    if(val1 != null) {
                        obj.@packageName = val1;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new Package();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.@page = val;
                    break;
                case 3:
                    if(obj == null) {
                        obj = new Package();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string val2 = source.ReadString();
                    if(val2 != null) {
                        obj.@description = val2;
                    }
                    break;
                case 4:
                    if(obj == null) {
                        obj = new Package();
                        ProtoReader.NoteObject(obj, source);
                    }
                    bool val3 = source.ReadBoolean();
                    obj.@listedOnPackageScene = val3;
                    break;
                case 5:
                    if(obj == null) {
                        obj = new Package();
                        ProtoReader.NoteObject(obj, source);
                    }
                    PackageUnlockCondition val4 = obj.@unlockCondition;
                    ProtoBuf.SubItemToken val5 = ProtoReader.StartSubItem(source);
                    // The existing unlockCondition is passed in, so a second occurrence of field 5
                    // merges into the same object instead of replacing it. A later starCount
                    // overwrites the earlier one, while a field absent from the later occurrence
                    // keeps its earlier value.
                    PackageUnlockCondition val6 = Read(val4, source);
                    ProtoReader.EndSubItem(val5, source);
                    // Read returns an instance on every path, so once field 5 appears the member
                    // is always assigned.
                    if(val6 != null) {
                        obj.@unlockCondition = val6;
                    }
                    break;
                case 50:
                    if(obj == null) {
                        obj = new Package();
                        ProtoReader.NoteObject(obj, source);
                    }
                    Level[] val8 = obj.@levelArray;
                    List<Level> list = new List<Level>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        Level item = Read((Level)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while(source.TryReadFieldHeader(50));
                    int num2;
                    if(val8 == null) {
                        num2 = 0;
                    }else {
                        num2 = val8.Length;
                    }
                    // Each level read here is a fresh instance appended after existing levels.
                    Level[] val9 = new Level[num2 + list.Count];
                    if(num2 != 0) {
                        val8.CopyTo(val9, 0);
                    }
                    list.CopyTo(val9, num2);
                    if(val9 != null) {
                        obj.@levelArray = val9;
                    }
                    break;
                case 100:
                    if(obj == null) {
                        obj = new Package();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string val11 = source.ReadString();
                    if(val11 != null) {
                        obj.@key = val11;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new Package();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new Package();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes starCount as field 2 and unlockPackageName as field 3.
    /// </summary>
    private static void Write(PackageUnlockCondition obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(PackageUnlockCondition)) ThrowUnexpectedSubtype(typeof(PackageUnlockCondition), obj.GetType());
        int val = obj.@starCount;
        if(val != 0) {
            // Numbering here starts at 2, so a field 1 found in data is skipped on read.
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        string val1 = obj.@unlockPackageName;
        if(val1 != null) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val1, dest);
        }
    }
    
    /// <summary>
    /// Reads a PackageUnlockCondition; field numbers other than 2 and 3 are skipped.
    /// </summary>
    private static PackageUnlockCondition Read(PackageUnlockCondition obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            int val;
            switch(num) {
                case 2:
                    if(obj == null) {
                        obj = new PackageUnlockCondition();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.@starCount = val;
                    break;
                case 3:
                    if(obj == null) {
                        obj = new PackageUnlockCondition();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string val1 = source.ReadString();
                    if(val1 != null) {
                        obj.@unlockPackageName = val1;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new PackageUnlockCondition();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new PackageUnlockCondition();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes attendedDay as field 1, each non-null reward pair as field 2, and the key as field
    /// 100.
    /// </summary>
    private static void Write(RewardedInAppItem obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(RewardedInAppItem)) ThrowUnexpectedSubtype(typeof(RewardedInAppItem), obj.GetType());
        int val = obj.@attendedDay;
        if(val != 0) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        StringIntPair[] val1 = obj.@reward;
        if(val1 != null) {
            foreach(var item in val1) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        string val2 = obj.@key;
        if(val2 != null) {
            ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val2, dest);
        }
    }
    
    /// <summary>
    /// Reads a RewardedInAppItem, appending reward pairs.
    /// </summary>
    private static RewardedInAppItem Read(RewardedInAppItem obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            int val;
            switch(num) {
                case 1:
                    if(obj == null) {
                        obj = new RewardedInAppItem();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadInt32();
                    obj.@attendedDay = val;
                    break;
                case 2:
                    if(obj == null) {
                        obj = new RewardedInAppItem();
                        ProtoReader.NoteObject(obj, source);
                    }
                    StringIntPair[] val1 = obj.@reward;
                    List<StringIntPair> list = new List<StringIntPair>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        StringIntPair item = Read((StringIntPair)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while(source.TryReadFieldHeader(2));
                    int num2;
                    if(val1 == null) {
                        num2 = 0;
                    }else {
                        num2 = val1.Length;
                    }
                    // Reward pairs append after those already held.
                    StringIntPair[] val2 = new StringIntPair[num2 + list.Count];
                    if(num2 != 0) {
                        val1.CopyTo(val2, 0);
                    }
                    list.CopyTo(val2, num2);
                    if(val2 != null) {
                        obj.@reward = val2;
                    }
                    break;
                case 100:
                    if(obj == null) {
                        obj = new RewardedInAppItem();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string val4 = source.ReadString();
                    if(val4 != null) {
                        obj.@key = val4;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new RewardedInAppItem();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new RewardedInAppItem();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes the whole tuning tree in one pass. Each single member goes out as one sub-message and
    /// each array element as its own sub-message.
    /// </summary>
    private static void Write(Root obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(Root)) ThrowUnexpectedSubtype(typeof(Root), obj.GetType());
        GameOption val = obj.@gameOption;
        if(val != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(val, dest);
            Write(val, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        Package[] val1 = obj.@packageArray;
        if(val1 != null) {
            foreach(var item in val1) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        FormulaBalance val2 = obj.@formulaBalance;
        if(val2 != null) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(val2, dest);
            Write(val2, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        SevenDayReward val3 = obj.@sevenDayReward;
        if(val3 != null) {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(val3, dest);
            Write(val3, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        StorePopupItem[] val4 = obj.@storePopupItemArray;
        if(val4 != null) {
            foreach(var item1 in val4) {
                if(item1 != null) {
                    ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item1, dest);
                    Write(item1, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        EventNotification[] val5 = obj.@eventNotificationArray;
        if(val5 != null) {
            foreach(var item2 in val5) {
                if(item2 != null) {
                    ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item2, dest);
                    Write(item2, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        DailyPuzzleCondition[] val6 = obj.@dailyPuzzle;
        if(val6 != null) {
            foreach(var item3 in val6) {
                if(item3 != null) {
                    ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item3, dest);
                    Write(item3, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        AchievementContainer val7 = obj.@achievement;
        if(val7 != null) {
            ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(val7, dest);
            Write(val7, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // achievement and leaderboard share the AchievementContainer type and are told apart only
        // by field numbers 8 and 9. Swapping those numbers here or in Read swaps the two members
        // on load.
        AchievementContainer val8 = obj.@leaderboard;
        if(val8 != null) {
            ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(val8, dest);
            Write(val8, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        IngameInventoryList[] val9 = obj.@inventoryArray;
        if(val9 != null) {
            foreach(var item4 in val9) {
                if(item4 != null) {
                    ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item4, dest);
                    Write(item4, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        IAPBundledProduction[] val10 = obj.@bundleArray;
        if(val10 != null) {
            foreach(var item5 in val10) {
                if(item5 != null) {
                    ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item5, dest);
                    Write(item5, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        RewardedInAppItem[] val11 = obj.@rewardArray;
        if(val11 != null) {
            foreach(var item6 in val11) {
                if(item6 != null) {
                    ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item6, dest);
                    Write(item6, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
    }
    
    /// <summary>
    /// Root is the top-level message. Every collection beneath it follows the append rule, so
    /// deserializing into an already populated Root adds packages, levels and the rest after the
    /// existing entries.
    /// </summary>
    private static Root Read(Root obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            ProtoBuf.SubItemToken val;
            switch(num) {
                case 1:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    GameOption val1 = obj.@gameOption;
                    val = ProtoReader.StartSubItem(source);
                    // Merges into an existing gameOption, so only a later key overwrites an
                    // earlier one.
                    GameOption val2 = Read(val1, source);
                    ProtoReader.EndSubItem(val, source);
                    if(val2 != null) {
                        obj.@gameOption = val2;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    Package[] val4 = obj.@packageArray;
                    List<Package> list = new List<Package>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        Package item = Read((Package)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while(source.TryReadFieldHeader(2));
                    int num2;
                    if(val4 == null) {
                        num2 = 0;
                    }else {
                        num2 = val4.Length;
                    }
                    // Packages append after any already in packageArray.
                    Package[] val5 = new Package[num2 + list.Count];
                    if(num2 != 0) {
                        val4.CopyTo(val5, 0);
                    }
                    list.CopyTo(val5, num2);
                    if(val5 != null) {
                        obj.@packageArray = val5;
                    }
                    break;
                case 3:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    FormulaBalance val7 = obj.@formulaBalance;
                    val = ProtoReader.StartSubItem(source);
                    // Merging into an existing formulaBalance appends its KeyValue entries.
                    FormulaBalance val8 = Read(val7, source);
                    ProtoReader.EndSubItem(val, source);
                    if(val8 != null) {
                        obj.@formulaBalance = val8;
                    }
                    break;
                case 4:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    SevenDayReward val10 = obj.@sevenDayReward;
                    val = ProtoReader.StartSubItem(source);
                    // Merging into an existing sevenDayReward appends its per-day rewards.
                    SevenDayReward val11 = Read(val10, source);
                    ProtoReader.EndSubItem(val, source);
                    if(val11 != null) {
                        obj.@sevenDayReward = val11;
                    }
                    break;
                case 5:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    StorePopupItem[] val13 = obj.@storePopupItemArray;
                    List<StorePopupItem> list1 = new List<StorePopupItem>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        StorePopupItem item = Read((StorePopupItem)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list1.Add(item);
                    } while(source.TryReadFieldHeader(5));
                    int num3;
                    if(val13 == null) {
                        num3 = 0;
                    }else {
                        num3 = val13.Length;
                    }
                    // Store popup items append in wire order.
                    StorePopupItem[] val14 = new StorePopupItem[num3 + list1.Count];
                    if(num3 != 0) {
                        val13.CopyTo(val14, 0);
                    }
                    list1.CopyTo(val14, num3);
                    if(val14 != null) {
                        obj.@storePopupItemArray = val14;
                    }
                    break;
                case 6:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    EventNotification[] val16 = obj.@eventNotificationArray;
                    List<EventNotification> list2 = new List<EventNotification>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        EventNotification item = Read((EventNotification)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list2.Add(item);
                    } while(source.TryReadFieldHeader(6));
                    int num4;
                    if(val16 == null) {
                        num4 = 0;
                    }else {
                        num4 = val16.Length;
                    }
                    // Event notifications append in wire order.
                    EventNotification[] val17 = new EventNotification[num4 + list2.Count];
                    if(num4 != 0) {
                        val16.CopyTo(val17, 0);
                    }
                    list2.CopyTo(val17, num4);
                    if(val17 != null) {
                        obj.@eventNotificationArray = val17;
                    }
                    break;
                case 7:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    DailyPuzzleCondition[] val19 = obj.@dailyPuzzle;
                    List<DailyPuzzleCondition> list3 = new List<DailyPuzzleCondition>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        DailyPuzzleCondition item = Read((DailyPuzzleCondition)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list3.Add(item);
                    } while(source.TryReadFieldHeader(7));
                    int num5;
                    if(val19 == null) {
                        num5 = 0;
                    }else {
                        num5 = val19.Length;
                    }
                    // Daily puzzle conditions append in wire order.
                    DailyPuzzleCondition[] val20 = new DailyPuzzleCondition[num5 + list3.Count];
                    if(num5 != 0) {
                        val19.CopyTo(val20, 0);
                    }
                    list3.CopyTo(val20, num5);
                    if(val20 != null) {
                        obj.@dailyPuzzle = val20;
                    }
                    break;
                case 8:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    AchievementContainer val22 = obj.@achievement;
                    val = ProtoReader.StartSubItem(source);
                    // Passing the existing container means a repeated field 8, or deserializing
                    // into a populated Root, appends to its descOfAction and actionArray rather
                    // than replacing them.
                    AchievementContainer val23 = Read(val22, source);
                    ProtoReader.EndSubItem(val, source);
                    if(val23 != null) {
                        obj.@achievement = val23;
                    }
                    break;
                case 9:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    AchievementContainer val25 = obj.@leaderboard;
                    val = ProtoReader.StartSubItem(source);
                    // Leaderboard merges the same way as achievement, under field 9.
                    AchievementContainer val26 = Read(val25, source);
                    ProtoReader.EndSubItem(val, source);
                    if(val26 != null) {
                        obj.@leaderboard = val26;
                    }
                    break;
                case 10:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    IngameInventoryList[] val28 = obj.@inventoryArray;
                    List<IngameInventoryList> list4 = new List<IngameInventoryList>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        IngameInventoryList item = Read((IngameInventoryList)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list4.Add(item);
                    } while(source.TryReadFieldHeader(10));
                    int num6;
                    if(val28 == null) {
                        num6 = 0;
                    }else {
                        num6 = val28.Length;
                    }
                    // Inventory lists append in wire order.
                    IngameInventoryList[] val29 = new IngameInventoryList[num6 + list4.Count];
                    if(num6 != 0) {
                        val28.CopyTo(val29, 0);
                    }
                    list4.CopyTo(val29, num6);
                    if(val29 != null) {
                        obj.@inventoryArray = val29;
                    }
                    break;
                case 11:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    IAPBundledProduction[] val31 = obj.@bundleArray;
                    List<IAPBundledProduction> list5 = new List<IAPBundledProduction>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        IAPBundledProduction item = Read((IAPBundledProduction)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list5.Add(item);
                    } while(source.TryReadFieldHeader(11));
                    int num7;
                    if(val31 == null) {
                        num7 = 0;
                    }else {
                        num7 = val31.Length;
                    }
                    // Bundles append in wire order.
                    IAPBundledProduction[] val32 = new IAPBundledProduction[num7 + list5.Count];
                    if(num7 != 0) {
                        val31.CopyTo(val32, 0);
                    }
                    list5.CopyTo(val32, num7);
                    if(val32 != null) {
                        obj.@bundleArray = val32;
                    }
                    break;
                case 12:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    RewardedInAppItem[] val34 = obj.@rewardArray;
                    List<RewardedInAppItem> list6 = new List<RewardedInAppItem>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        RewardedInAppItem item = Read((RewardedInAppItem)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list6.Add(item);
                    } while(source.TryReadFieldHeader(12));
                    int num8;
                    if(val34 == null) {
                        num8 = 0;
                    }else {
                        num8 = val34.Length;
                    }
                    // Root's rewardArray holds RewardedInAppItem, unlike SevenDayReward's
                    // rewardArray of the same name, and appends in wire order.
                    RewardedInAppItem[] val35 = new RewardedInAppItem[num8 + list6.Count];
                    if(num8 != 0) {
                        val34.CopyTo(val35, 0);
                    }
                    list6.CopyTo(val35, num8);
                    if(val35 != null) {
                        obj.@rewardArray = val35;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new Root();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes each non-null day entry as field 1. Null days are dropped, so later days shift down
    /// one index.
    /// </summary>
    private static void Write(SevenDayReward obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(SevenDayReward)) ThrowUnexpectedSubtype(typeof(SevenDayReward), obj.GetType());
        SevenDayRewardPerDay[] val = obj.@rewardArray;
        if(val != null) {
            foreach(var item in val) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
    }
    
    /// <summary>
    /// Reads a SevenDayReward, appending day entries.
    /// </summary>
    private static SevenDayReward Read(SevenDayReward obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    if(obj == null) {
                        obj = new SevenDayReward();
                        ProtoReader.NoteObject(obj, source);
                    }
                    SevenDayRewardPerDay[] val = obj.@rewardArray;
                    List<SevenDayRewardPerDay> list = new List<SevenDayRewardPerDay>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        SevenDayRewardPerDay item = Read((SevenDayRewardPerDay)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while(source.TryReadFieldHeader(1));
                    int num2;
                    if(val == null) {
                        num2 = 0;
                    }else {
                        num2 = val.Length;
                    }
                    // Day entries append after existing ones, so reading into a populated object
                    // lengthens it past its old count.
                    SevenDayRewardPerDay[] val1 = new SevenDayRewardPerDay[num2 + list.Count];
                    if(num2 != 0) {
                        val.CopyTo(val1, 0);
                    }
                    list.CopyTo(val1, num2);
                    if(val1 != null) {
                        obj.@rewardArray = val1;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new SevenDayReward();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new SevenDayReward();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes one day's item key, count, description and push texts as fields 1 to 5.
    /// </summary>
    private static void Write(SevenDayRewardPerDay obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(SevenDayRewardPerDay)) ThrowUnexpectedSubtype(typeof(SevenDayRewardPerDay), obj.GetType());
        string val = obj.@itemKey;
        if(val != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val, dest);
        }
        int val1 = obj.@itemCount;
        if(val1 != 0) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val1, dest);
        }
        string val2 = obj.@description;
        if(val2 != null) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val2, dest);
        }
        string val3 = obj.@pushTitle;
        if(val3 != null) {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val3, dest);
        }
        string val4 = obj.@pushMessage;
        if(val4 != null) {
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val4, dest);
        }
    }
    
    /// <summary>
    /// Reads a SevenDayRewardPerDay; each field keeps the last value seen.
    /// </summary>
    private static SevenDayRewardPerDay Read(SevenDayRewardPerDay obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            string val;
            switch(num) {
                case 1:
                    if(obj == null) {
                        obj = new SevenDayRewardPerDay();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if(val != null) {
                        obj.@itemKey = val;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new SevenDayRewardPerDay();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int val1 = source.ReadInt32();
                    obj.@itemCount = val1;
                    break;
                case 3:
                    if(obj == null) {
                        obj = new SevenDayRewardPerDay();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if(val != null) {
                        obj.@description = val;
                    }
                    break;
                case 4:
                    if(obj == null) {
                        obj = new SevenDayRewardPerDay();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if(val != null) {
                        obj.@pushTitle = val;
                    }
                    break;
                case 5:
                    if(obj == null) {
                        obj = new SevenDayRewardPerDay();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if(val != null) {
                        obj.@pushMessage = val;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new SevenDayRewardPerDay();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new SevenDayRewardPerDay();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes itemKey, an int itemType and displayName as fields 1 to 3.
    /// </summary>
    private static void Write(StorePopupItem obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(StorePopupItem)) ThrowUnexpectedSubtype(typeof(StorePopupItem), obj.GetType());
        string val = obj.@itemKey;
        if(val != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val, dest);
        }
        int val1 = obj.@itemType;
        if(val1 != 0) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val1, dest);
        }
        string val2 = obj.@displayName;
        if(val2 != null) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val2, dest);
        }
    }
    
    /// <summary>
    /// Reads a StorePopupItem.
    /// </summary>
    private static StorePopupItem Read(StorePopupItem obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            string val;
            switch(num) {
                case 1:
                    if(obj == null) {
                        obj = new StorePopupItem();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if(val != null) {
                        obj.@itemKey = val;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new StorePopupItem();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int val1 = source.ReadInt32();
                    obj.@itemType = val1;
                    break;
                case 3:
                    if(obj == null) {
                        obj = new StorePopupItem();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if(val != null) {
                        obj.@displayName = val;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new StorePopupItem();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new StorePopupItem();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Wraps one string so it can be an array element. A null str still produces an element,
    /// written as an empty message.
    /// </summary>
    private static void Write(StringForArray obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(StringForArray)) ThrowUnexpectedSubtype(typeof(StringForArray), obj.GetType());
        string val = obj.@str;
        if(val != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val, dest);
        }
    }
    
    /// <summary>
    /// Reads a StringForArray; an empty message gives an instance with str left at its default.
    /// </summary>
    private static StringForArray Read(StringForArray obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    if(obj == null) {
                        obj = new StringForArray();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string val = source.ReadString();
                    if(val != null) {
                        obj.@str = val;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new StringForArray();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new StringForArray();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes str as field 1 and v as field 2; a zero v is omitted.
    /// </summary>
    private static void Write(StringIntPair obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(StringIntPair)) ThrowUnexpectedSubtype(typeof(StringIntPair), obj.GetType());
        string val = obj.@str;
        if(val != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val, dest);
        }
        int val1 = obj.@v;
        if(val1 != 0) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(val1, dest);
        }
    }
    
    /// <summary>
    /// Reads a StringIntPair; an absent v stays at the new instance's default.
    /// </summary>
    private static StringIntPair Read(StringIntPair obj, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    if(obj == null) {
                        obj = new StringIntPair();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string val = source.ReadString();
                    if(val != null) {
                        obj.@str = val;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new StringIntPair();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int val1 = source.ReadInt32();
                    obj.@v = val1;
                    break;
                default:
                    if(obj == null) {
                        obj = new StringIntPair();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if(obj == null) {
            obj = new StringIntPair();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Any type not listed in knownTypes gets -1, which protobuf-net treats as a type this model
    /// does not handle.
    /// </summary>
    protected override int GetKeyImpl(System.Type type) {
        int tmp;
        if(knownTypes.TryGetValue(type, out tmp))
            return tmp;
        return -1;
    }

    #pragma warning disable 0219
    #pragma warning disable 0162

    /// <summary>
    /// An unknown key returns without writing any field, so the value goes out as an empty message
    /// with no error.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest) {
        switch(key) {
            case 0: Write((AchievementContainer)value, dest); break;
            case 1: Write((AchievementElement)value, dest); break;
            case 2: Write((DailyPuzzleCondition)value, dest); break;
            case 3: Write((DrawPoint)value, dest); break;
            case 4: Write((EventNotification)value, dest); break;
            case 5: Write((FormulaBalance)value, dest); break;
            case 6: Write((GameOption)value, dest); break;
            case 7: Write((HintData)value, dest); break;
            case 8: Write((IAPBundledProduction)value, dest); break;
            case 9: Write((IngameInventoryList)value, dest); break;
            case 10: Write((InventoryReference)value, dest); break;
            case 11: Write((KeyValue)value, dest); break;
            case 12: Write((Level)value, dest); break;
            case 13: Write((Package)value, dest); break;
            case 14: Write((PackageUnlockCondition)value, dest); break;
            case 15: Write((RewardedInAppItem)value, dest); break;
            case 16: Write((Root)value, dest); break;
            case 17: Write((SevenDayReward)value, dest); break;
            case 18: Write((SevenDayRewardPerDay)value, dest); break;
            case 19: Write((StorePopupItem)value, dest); break;
            case 20: Write((StringForArray)value, dest); break;
            case 21: Write((StringIntPair)value, dest); break;
            default: return;
        }
    }

    /// <summary>
    /// value is either null, which lets Read build a new instance, or an existing instance that the
    /// stream is merged into. An unknown key yields null.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source) {
        switch(key) {
            case 0: return Read((AchievementContainer)value, source);
            case 1: return Read((AchievementElement)value, source);
            case 2: return Read((DailyPuzzleCondition)value, source);
            case 3: return Read((DrawPoint)value, source);
            case 4: return Read((EventNotification)value, source);
            case 5: return Read((FormulaBalance)value, source);
            case 6: return Read((GameOption)value, source);
            case 7: return Read((HintData)value, source);
            case 8: return Read((IAPBundledProduction)value, source);
            case 9: return Read((IngameInventoryList)value, source);
            case 10: return Read((InventoryReference)value, source);
            case 11: return Read((KeyValue)value, source);
            case 12: return Read((Level)value, source);
            case 13: return Read((Package)value, source);
            case 14: return Read((PackageUnlockCondition)value, source);
            case 15: return Read((RewardedInAppItem)value, source);
            case 16: return Read((Root)value, source);
            case 17: return Read((SevenDayReward)value, source);
            case 18: return Read((SevenDayRewardPerDay)value, source);
            case 19: return Read((StorePopupItem)value, source);
            case 20: return Read((StringForArray)value, source);
            case 21: return Read((StringIntPair)value, source);
            default: return null;
        }
    }

    /// <summary>
    /// The number given to each type here must equal its case in both Serialize and Deserialize. A
    /// mismatch sends a value to another type's Write or Read, where the cast throws. Adding the
    /// same type twice throws and fails the type initializer. The capacity of 22 matches the 22
    /// entries, keys 0 to 21.
    /// </summary>
    static DataBuilder() {
        knownTypes = new Dictionary<Type, int>(22);
        knownTypes.Add(typeof(AchievementContainer), 0);
        knownTypes.Add(typeof(AchievementElement), 1);
        knownTypes.Add(typeof(DailyPuzzleCondition), 2);
        knownTypes.Add(typeof(DrawPoint), 3);
        knownTypes.Add(typeof(EventNotification), 4);
        knownTypes.Add(typeof(FormulaBalance), 5);
        knownTypes.Add(typeof(GameOption), 6);
        knownTypes.Add(typeof(HintData), 7);
        knownTypes.Add(typeof(IAPBundledProduction), 8);
        knownTypes.Add(typeof(IngameInventoryList), 9);
        knownTypes.Add(typeof(InventoryReference), 10);
        knownTypes.Add(typeof(KeyValue), 11);
        knownTypes.Add(typeof(Level), 12);
        knownTypes.Add(typeof(Package), 13);
        knownTypes.Add(typeof(PackageUnlockCondition), 14);
        knownTypes.Add(typeof(RewardedInAppItem), 15);
        knownTypes.Add(typeof(Root), 16);
        knownTypes.Add(typeof(SevenDayReward), 17);
        knownTypes.Add(typeof(SevenDayRewardPerDay), 18);
        knownTypes.Add(typeof(StorePopupItem), 19);
        knownTypes.Add(typeof(StringForArray), 20);
        knownTypes.Add(typeof(StringIntPair), 21);
    }
}
