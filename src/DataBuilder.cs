/*
 * Converts a tree of game-data objects, rooted at Root, to and from the protocol-buffer wire
 * format using protobuf-net's ProtoWriter and ProtoReader. DataBuilder plugs into protobuf-net as
 * a TypeModel. GetKeyImpl maps each of the 22 supported types to an integer key through the static
 * knownTypes table, and Serialize and Deserialize use that key to pick the matching Write or Read
 * overload. Each Write emits one field per non-default member and wraps nested objects in
 * length-prefixed sub-items. Each Read loops over field headers and merges what it finds into an
 * existing instance or one it creates on demand. The key numbers in knownTypes and in both switch
 * statements must stay aligned.
 */
using System;
using System.Collections.Generic;

using Data;

using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable CS1591, CS0612, CS3021

/// <summary>
/// Has no instance fields: all state lives in the static knownTypes table, and every Write and Read
/// overload is static and works only on its parameters. Keys 0 to 21 are assigned in the static
/// constructor, and only those keys are acted on by Serialize and Deserialize. Each supported type
/// has one Write and one Read overload, chosen by the static type of the first argument. The nested
/// calls such as Write(item, dest) therefore resolve at compile time to the overload for the
/// element's declared type.
/// </summary>
public sealed class DataBuilder : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Maps each supported type to its key, 0 through 21. It is filled once in the static
    /// constructor and only read afterwards, by GetKeyImpl. Lookup uses the exact Type object, so a
    /// class derived from a listed type is not found and gets -1. This matches the exact-type check
    /// at the top of every Write overload.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<Type, int> knownTypes;
    
    /// <summary>
    /// Writes both lists of an AchievementContainer as repeated embedded messages. First every
    /// non-null StringForArray of descOfAction goes out under field 1, then every non-null
    /// AchievementElement of actionArray under field 2. Null entries are dropped, so a descOfAction
    /// of [a, null, b] produces two field-1 items and reads back with length 2. A null array writes
    /// nothing for its field. An array with no elements also writes nothing, and a reader cannot
    /// tell the two cases apart.
    /// </summary>
    private static void Write(AchievementContainer obj, ProtoBuf.ProtoWriter dest) {
        // Rejects an object whose runtime type is anything other than exactly
        // AchievementContainer, for example a subclass, by passing the expected and actual types
        // to ThrowUnexpectedSubtype. This writer only knows the members of the exact type, so
        // members added by a subclass would otherwise be lost silently. Every Write overload below
        // opens with the same check for its own type.
        if(obj.GetType() != typeof(AchievementContainer)) ThrowUnexpectedSubtype(typeof(AchievementContainer), obj.GetType());
        StringForArray[] descOfAction = obj.@descOfAction;
        if(descOfAction != null) {
            foreach(var item in descOfAction) {
                if(item != null) {
                    // The header announces wire type String, meaning length-delimited.
                    // StartSubItem then reserves room for the length prefix, and EndSubItem fills
                    // it in once the nested Write has finished. The token returned by StartSubItem
                    // must reach the matching EndSubItem. Only the item's own fields may be
                    // written between the two calls, or the recorded length would not match the
                    // bytes that follow.
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        AchievementElement[] actionArray = obj.@actionArray;
        if(actionArray != null) {
            foreach(var item in actionArray) {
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
    /// Merges one AchievementContainer message from source into obj, which may be an existing
    /// instance or null. A new instance is created only when the first field arrives or, if no
    /// field arrives, at the end, so the returned object is never null. Fields may come in any
    /// order, and the same field number may appear several times.
    /// </summary>
    private static AchievementContainer Read(AchievementContainer obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the input or at the end of the current sub-item,
        // which ends the loop. Nested Read calls therefore stop at their own boundary rather than
        // running into the parent's fields. Every Read overload in this class loops in the same
        // way.
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    // Creates the instance on the first field and registers it with the reader
                    // through NoteObject before any member is filled. The same lazy step is
                    // repeated in every case, so whichever field arrives first triggers it. A
                    // caller-supplied obj skips this step and is filled in place.
                    if(obj == null) {
                        obj = new AchievementContainer();
                        ProtoReader.NoteObject(obj, source);
                    }
                    StringForArray[] descOfAction = obj.@descOfAction;
                    // Collects one run of consecutive field-1 entries. Each entry is its own
                    // length-delimited sub-item, decoded by Read(StringForArray) starting from
                    // null, so every element added is a fresh, non-null object.
                    // TryReadFieldHeader(1) consumes the next header only if it is also field 1.
                    // Otherwise the do loop stops and the outer while reads that other header
                    // normally.
                    List<StringForArray> addedDescOfAction = new List<StringForArray>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        StringForArray item = Read((StringForArray)null, source);
                        ProtoReader.EndSubItem(token, source);
                        addedDescOfAction.Add(item);
                    } while(source.TryReadFieldHeader(1));
                    int descOfActionLength;
                    if(descOfAction == null) {
                        descOfActionLength = 0;
                    }else {
                        descOfActionLength = descOfAction.Length;
                    }
                    // Appends rather than replaces: the new array holds the existing entries
                    // first, then this run's items in wire order. With 2 existing items and a run
                    // of 3, the result has length 5, with the new items at indexes 2 to 4. If
                    // field 1 appears in two runs separated by a field 2, the second run is
                    // appended after the first in the same way.
                    StringForArray[] newDescOfAction = new StringForArray[descOfActionLength + addedDescOfAction.Count];
                    if(descOfActionLength != 0) {
                        descOfAction.CopyTo(newDescOfAction, 0);
                    }
                    addedDescOfAction.CopyTo(newDescOfAction, descOfActionLength);
                    if(newDescOfAction != null) {
                        obj.@descOfAction = newDescOfAction;
                    }
                    break;
                // Builds actionArray from runs of field 2 exactly as field 1 builds descOfAction,
                // decoding each item with Read(AchievementElement). Any other field number breaks
                // a run, and each later run grows the array again by allocating a new one and
                // copying the old entries across.
                case 2:
                    if(obj == null) {
                        obj = new AchievementContainer();
                        ProtoReader.NoteObject(obj, source);
                    }
                    AchievementElement[] actionArray = obj.@actionArray;
                    List<AchievementElement> addedActionArray = new List<AchievementElement>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        AchievementElement item = Read((AchievementElement)null, source);
                        ProtoReader.EndSubItem(token, source);
                        addedActionArray.Add(item);
                    } while(source.TryReadFieldHeader(2));
                    int actionArrayLength;
                    if(actionArray == null) {
                        actionArrayLength = 0;
                    }else {
                        actionArrayLength = actionArray.Length;
                    }
                    AchievementElement[] newActionArray = new AchievementElement[actionArrayLength + addedActionArray.Count];
                    if(actionArrayLength != 0) {
                        actionArray.CopyTo(newActionArray, 0);
                    }
                    addedActionArray.CopyTo(newActionArray, actionArrayLength);
                    if(newActionArray != null) {
                        obj.@actionArray = newActionArray;
                    }
                    break;
                // Consumes a field with an unrecognized number, using its wire type, and otherwise
                // ignores it. Data that carries extra fields still reads, and the known fields
                // around it are kept. The instance is still created here, so a message holding
                // only unknown fields yields a non-null, default-valued object.
                default:
                    if(obj == null) {
                        obj = new AchievementContainer();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        // Reached when the message had no fields at all and no obj was passed in, for example an
        // empty sub-item. A default instance is returned instead of null. Array elements and
        // nested members produced by this reader are therefore never null after reading, even when
        // their writer emitted an empty body.
        if(obj == null) {
            obj = new AchievementContainer();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    
    /// <summary>
    /// Writes the three strings of an AchievementElement as fields 1, 2 and 3 in that order, each
    /// only when it is non-null. A null member leaves its field out entirely. A reader merging into
    /// an existing instance then keeps whatever that instance already held for the field, rather
    /// than setting it to null.
    /// </summary>
    private static void Write(AchievementElement obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(AchievementElement)) ThrowUnexpectedSubtype(typeof(AchievementElement), obj.GetType());
        string appleAchievementKey = obj.@appleAchievementKey;
        if(appleAchievementKey != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(appleAchievementKey, dest);
        }
        string action = obj.@action;
        if(action != null) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(action, dest);
        }
        string parameter = obj.@parameter;
        if(parameter != null) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(parameter, dest);
        }
    }
    
    /// <summary>
    /// Each string field replaces the matching member when it is present. If a field repeats in one
    /// message, the last occurrence wins. Members whose fields are absent keep the value they had
    /// in obj, or the constructor's default when a new instance is made. Unknown numbers, including
    /// any above 3, are skipped.
    /// </summary>
    private static AchievementElement Read(AchievementElement obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            string stringValue;
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new AchievementElement();
                        ProtoReader.NoteObject(obj, source);
                    }
                    stringValue = source.ReadString();
                    if(stringValue != null) {
                        obj.@appleAchievementKey = stringValue;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new AchievementElement();
                        ProtoReader.NoteObject(obj, source);
                    }
                    stringValue = source.ReadString();
                    if(stringValue != null) {
                        obj.@action = stringValue;
                    }
                    break;
                case 3:
                    if(obj == null) {
                        obj = new AchievementElement();
                        ProtoReader.NoteObject(obj, source);
                    }
                    stringValue = source.ReadString();
                    if(stringValue != null) {
                        obj.@parameter = stringValue;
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
    /// Puts DailyPuzzleCondition on the wire in member order: difficulty as field 1, each
    /// packageNameArray entry as field 2, unlockStarCount as 3, dailyPuzzleName as 4 and
    /// dailyPuzzleDescription as 5. The ints are written only when non-zero. A difficulty of 0
    /// therefore produces no bytes and reads back as the default of a fresh instance.
    /// </summary>
    private static void Write(DailyPuzzleCondition obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(DailyPuzzleCondition)) ThrowUnexpectedSubtype(typeof(DailyPuzzleCondition), obj.GetType());
        int difficulty = obj.@difficulty;
        if(difficulty != 0) {
            // WriteInt32 under the Variant wire type stores a negative value sign-extended to 64
            // bits. As a result -1 takes ten bytes, while 1 takes one byte and 300 takes two.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(difficulty, dest);
        }
        StringForArray[] packageNameArray = obj.@packageNameArray;
        if(packageNameArray != null) {
            foreach(var item in packageNameArray) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        int unlockStarCount = obj.@unlockStarCount;
        if(unlockStarCount != 0) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(unlockStarCount, dest);
        }
        string dailyPuzzleName = obj.@dailyPuzzleName;
        if(dailyPuzzleName != null) {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(dailyPuzzleName, dest);
        }
        string dailyPuzzleDescription = obj.@dailyPuzzleDescription;
        if(dailyPuzzleDescription != null) {
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(dailyPuzzleDescription, dest);
        }
    }
    
    /// <summary>
    /// Merges a DailyPuzzleCondition. Scalars overwrite, strings overwrite when present, and the
    /// package-name list appends. Reading the same bytes twice into the same instance leaves
    /// difficulty unchanged but doubles packageNameArray, so 2 names become 4.
    /// </summary>
    private static DailyPuzzleCondition Read(DailyPuzzleCondition obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            int intValue;
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new DailyPuzzleCondition();
                        ProtoReader.NoteObject(obj, source);
                    }
                    intValue = source.ReadInt32();
                    // Assigned without a zero check, so an explicit 0 on the wire resets the
                    // member of a merged instance, even though Write never emits 0 itself. The
                    // same holds for every int, float and bool case in these readers.
                    obj.@difficulty = intValue;
                    break;
                case 2:
                    if(obj == null) {
                        obj = new DailyPuzzleCondition();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // Extends packageNameArray with each run of field-2 StringForArray items,
                    // keeping the existing names first. A DailyPuzzleCondition written with a null
                    // packageNameArray sends no field 2, so the reader leaves this member as it
                    // was.
                    StringForArray[] packageNameArray = obj.@packageNameArray;
                    List<StringForArray> addedPackageNameArray = new List<StringForArray>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        StringForArray item = Read((StringForArray)null, source);
                        ProtoReader.EndSubItem(token, source);
                        addedPackageNameArray.Add(item);
                    } while(source.TryReadFieldHeader(2));
                    int packageNameArrayLength;
                    if(packageNameArray == null) {
                        packageNameArrayLength = 0;
                    }else {
                        packageNameArrayLength = packageNameArray.Length;
                    }
                    StringForArray[] newPackageNameArray = new StringForArray[packageNameArrayLength + addedPackageNameArray.Count];
                    if(packageNameArrayLength != 0) {
                        packageNameArray.CopyTo(newPackageNameArray, 0);
                    }
                    addedPackageNameArray.CopyTo(newPackageNameArray, packageNameArrayLength);
                    if(newPackageNameArray != null) {
                        obj.@packageNameArray = newPackageNameArray;
                    }
                    break;
                case 3:
                    if(obj == null) {
                        obj = new DailyPuzzleCondition();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // unlockStarCount reuses the intValue scratch variable that is declared per
                    // loop pass. It is assigned in full here before it is used, so no value
                    // carries over from the difficulty case.
                    intValue = source.ReadInt32();
                    obj.@unlockStarCount = intValue;
                    break;
                case 4:
                    if(obj == null) {
                        obj = new DailyPuzzleCondition();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string dailyPuzzleName = source.ReadString();
                    if(dailyPuzzleName != null) {
                        obj.@dailyPuzzleName = dailyPuzzleName;
                    }
                    break;
                case 5:
                    if(obj == null) {
                        obj = new DailyPuzzleCondition();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string dailyPuzzleDescription = source.ReadString();
                    if(dailyPuzzleDescription != null) {
                        obj.@dailyPuzzleDescription = dailyPuzzleDescription;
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
    /// Writes value as field 1 when non-zero. Each int of drawPointArray then goes out as its own
    /// field-2 varint, one header per element, and zeros are included because elements are not
    /// tested against zero. An array of [5, 0, 7] thus writes three field-2 entries and reads back
    /// as the same three ints.
    /// </summary>
    private static void Write(DrawPoint obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(DrawPoint)) ThrowUnexpectedSubtype(typeof(DrawPoint), obj.GetType());
        int value = obj.@value;
        if(value != 0) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(value, dest);
        }
        int[] drawPointArray = obj.@drawPointArray;
        if(drawPointArray != null) {
            foreach(var item in drawPointArray) {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(item, dest);
            }
        }
    }
    
    /// <summary>
    /// Overwrites value and extends drawPointArray with every int found in the run of field-2
    /// headers. New ints follow any existing ones, so reading into a DrawPoint that already holds 2
    /// points and finding 3 more gives an array of 5.
    /// </summary>
    private static DrawPoint Read(DrawPoint obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new DrawPoint();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int value = source.ReadInt32();
                    obj.@value = value;
                    break;
                case 2:
                    if(obj == null) {
                        obj = new DrawPoint();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int[] drawPointArray = obj.@drawPointArray;
                    List<int> addedDrawPointArray = new List<int>();
                    // The writer always emits field 2 as one header per value, but this branch
                    // also accepts the packed form, where every value sits in one length-delimited
                    // block (wire type String). There, HasSubValue keeps reading varints until the
                    // block's end. Three packed values and three separate entries therefore both
                    // yield three ints, in wire order. One run may mix the two forms, so the wire
                    // type is checked again for each header of field 2.
                    do {
                        // A header with any wire type other than String is read as a single
                        // varint, so one header yields exactly one element.
                        if(source.WireType != ProtoBuf.WireType.String) {
                            addedDrawPointArray.Add(source.ReadInt32());
                        }else {
                            ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                            while(ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                                addedDrawPointArray.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, source);
                        }
                    } while(source.TryReadFieldHeader(2));
                    int drawPointArrayLength;
                    if(drawPointArray == null) {
                        drawPointArrayLength = 0;
                    }else {
                        drawPointArrayLength = drawPointArray.Length;
                    }
                    // Example: an existing array of length 2, and a run holding one packed block
                    // of 3 followed by one plain entry, leave addedDrawPointArray with 4 ints. The
                    // new array has length 6, with the old ints at indexes 0 and 1.
                    int[] newDrawPointArray = new int[drawPointArrayLength + addedDrawPointArray.Count];
                    if(drawPointArrayLength != 0) {
                        drawPointArray.CopyTo(newDrawPointArray, 0);
                    }
                    addedDrawPointArray.CopyTo(newDrawPointArray, drawPointArrayLength);
                    if(newDrawPointArray != null) {
                        obj.@drawPointArray = newDrawPointArray;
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
    /// Maps the seven members of EventNotification to fields 1 to 7. Strings are left out when
    /// null, itemCount when 0 and isAndroid when false. Because false is never written, a reader
    /// merging this output into an instance whose isAndroid is already true leaves it true.
    /// </summary>
    private static void Write(EventNotification obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(EventNotification)) ThrowUnexpectedSubtype(typeof(EventNotification), obj.GetType());
        string uniqueKey = obj.@uniqueKey;
        if(uniqueKey != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(uniqueKey, dest);
        }
        string itemKey = obj.@itemKey;
        if(itemKey != null) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(itemKey, dest);
        }
        int itemCount = obj.@itemCount;
        if(itemCount != 0) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(itemCount, dest);
        }
        string title = obj.@title;
        if(title != null) {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(title, dest);
        }
        string content = obj.@content;
        if(content != null) {
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(content, dest);
        }
        string message = obj.@message;
        if(message != null) {
            ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(message, dest);
        }
        bool isAndroid = obj.@isAndroid;
        // Writes the boolean only when it is true. WriteBoolean under the Variant wire type
        // encodes true as the single varint 1.
        if(isAndroid) {
            ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isAndroid, dest);
        }
    }
    
    /// <summary>
    /// Merges an EventNotification. stringValue serves the five string cases; it is scoped to one
    /// pass of the loop and is reassigned before each use. itemCount and isAndroid are read with
    /// their own typed calls and stored as they arrive, with the last occurrence of a field
    /// winning.
    /// </summary>
    private static EventNotification Read(EventNotification obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            string stringValue;
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new EventNotification();
                        ProtoReader.NoteObject(obj, source);
                    }
                    stringValue = source.ReadString();
                    if(stringValue != null) {
                        obj.@uniqueKey = stringValue;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new EventNotification();
                        ProtoReader.NoteObject(obj, source);
                    }
                    stringValue = source.ReadString();
                    if(stringValue != null) {
                        obj.@itemKey = stringValue;
                    }
                    break;
                case 3:
                    if(obj == null) {
                        obj = new EventNotification();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // ReadInt32 expects the Variant encoding that Write used for field 3. The
                    // value, including 0, replaces itemCount in place.
                    int itemCount = source.ReadInt32();
                    obj.@itemCount = itemCount;
                    break;
                case 4:
                    if(obj == null) {
                        obj = new EventNotification();
                        ProtoReader.NoteObject(obj, source);
                    }
                    stringValue = source.ReadString();
                    if(stringValue != null) {
                        obj.@title = stringValue;
                    }
                    break;
                case 5:
                    if(obj == null) {
                        obj = new EventNotification();
                        ProtoReader.NoteObject(obj, source);
                    }
                    stringValue = source.ReadString();
                    if(stringValue != null) {
                        obj.@content = stringValue;
                    }
                    break;
                case 6:
                    if(obj == null) {
                        obj = new EventNotification();
                        ProtoReader.NoteObject(obj, source);
                    }
                    stringValue = source.ReadString();
                    if(stringValue != null) {
                        obj.@message = stringValue;
                    }
                    break;
                case 7:
                    if(obj == null) {
                        obj = new EventNotification();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // The boolean is stored as read, so an explicit false on the wire clears a
                    // true already present on a merged instance.
                    bool isAndroid = source.ReadBoolean();
                    obj.@isAndroid = isAndroid;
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
    /// FormulaBalance has one member, keyValueArray, written as repeated field-1 KeyValue messages.
    /// A null array, or one holding only nulls, gives an empty body. Root still wraps that empty
    /// body in a field-3 sub-item, so the reader produces a non-null FormulaBalance with no
    /// key-values.
    /// </summary>
    private static void Write(FormulaBalance obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(FormulaBalance)) ThrowUnexpectedSubtype(typeof(FormulaBalance), obj.GetType());
        KeyValue[] keyValueArray = obj.@keyValueArray;
        if(keyValueArray != null) {
            foreach(var item in keyValueArray) {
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
    /// Appends each run of field-1 KeyValue messages to keyValueArray, with existing entries first,
    /// and skips every other field number. Each element is decoded into a fresh KeyValue and is
    /// never merged into one already in the array.
    /// </summary>
    private static FormulaBalance Read(FormulaBalance obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new FormulaBalance();
                        ProtoReader.NoteObject(obj, source);
                    }
                    KeyValue[] keyValueArray = obj.@keyValueArray;
                    List<KeyValue> addedKeyValueArray = new List<KeyValue>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        KeyValue item = Read((KeyValue)null, source);
                        ProtoReader.EndSubItem(token, source);
                        addedKeyValueArray.Add(item);
                    } while(source.TryReadFieldHeader(1));
                    int keyValueArrayLength;
                    if(keyValueArray == null) {
                        keyValueArrayLength = 0;
                    }else {
                        keyValueArrayLength = keyValueArray.Length;
                    }
                    KeyValue[] newKeyValueArray = new KeyValue[keyValueArrayLength + addedKeyValueArray.Count];
                    if(keyValueArrayLength != 0) {
                        keyValueArray.CopyTo(newKeyValueArray, 0);
                    }
                    addedKeyValueArray.CopyTo(newKeyValueArray, keyValueArrayLength);
                    if(newKeyValueArray != null) {
                        obj.@keyValueArray = newKeyValueArray;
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
    /// Writes only key, under field number 100 rather than 1. The reader matches on 100 as well, so
    /// both sides must change together if the number moves. Data written with key under any other
    /// number would be skipped on reading.
    /// </summary>
    private static void Write(GameOption obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(GameOption)) ThrowUnexpectedSubtype(typeof(GameOption), obj.GetType());
        string key = obj.@key;
        if(key != null) {
            ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(key, dest);
        }
    }
    
    /// <summary>
    /// Any field other than 100 is skipped, so a GameOption sub-item holding only unknown fields
    /// reads back as an instance whose key is unchanged. Root passes its existing gameOption here,
    /// so a key already set there survives an empty sub-item.
    /// </summary>
    private static GameOption Read(GameOption obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 100:
                    if(obj == null) {
                        obj = new GameOption();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string key = source.ReadString();
                    if(key != null) {
                        obj.@key = key;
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
    /// Writes the four ints of HintData as fields 1 to 4, each left out when it is 0. An index of 0
    /// is therefore indistinguishable on the wire from an absent one. It reads back as the default
    /// of a fresh instance, or as whatever a merged instance already held.
    /// </summary>
    private static void Write(HintData obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(HintData)) ThrowUnexpectedSubtype(typeof(HintData), obj.GetType());
        int srcDotIndex1 = obj.@srcDotIndex1;
        if(srcDotIndex1 != 0) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(srcDotIndex1, dest);
        }
        int srcDotIndex2 = obj.@srcDotIndex2;
        if(srcDotIndex2 != 0) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(srcDotIndex2, dest);
        }
        int dstDotIndex = obj.@dstDotIndex;
        if(dstDotIndex != 0) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(dstDotIndex, dest);
        }
        int color = obj.@color;
        if(color != 0) {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(color, dest);
        }
    }
    
    /// <summary>
    /// Merges a HintData. intValue is a scratch variable for the four int cases, and each case
    /// overwrites its member directly, so the last occurrence of a field wins. The order of fields
    /// on the wire does not affect the result.
    /// </summary>
    private static HintData Read(HintData obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            int intValue;
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new HintData();
                        ProtoReader.NoteObject(obj, source);
                    }
                    intValue = source.ReadInt32();
                    obj.@srcDotIndex1 = intValue;
                    break;
                case 2:
                    if(obj == null) {
                        obj = new HintData();
                        ProtoReader.NoteObject(obj, source);
                    }
                    intValue = source.ReadInt32();
                    obj.@srcDotIndex2 = intValue;
                    break;
                case 3:
                    if(obj == null) {
                        obj = new HintData();
                        ProtoReader.NoteObject(obj, source);
                    }
                    intValue = source.ReadInt32();
                    obj.@dstDotIndex = intValue;
                    break;
                case 4:
                    if(obj == null) {
                        obj = new HintData();
                        ProtoReader.NoteObject(obj, source);
                    }
                    intValue = source.ReadInt32();
                    obj.@color = intValue;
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
    /// Writes bundledItemKey as field 1 when non-null, then each non-null StringIntPair of
    /// innerItemArray as a length-delimited field-2 sub-item. Nulls inside innerItemArray are
    /// dropped, which shortens the array seen by a reader.
    /// </summary>
    private static void Write(IAPBundledProduction obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(IAPBundledProduction)) ThrowUnexpectedSubtype(typeof(IAPBundledProduction), obj.GetType());
        string bundledItemKey = obj.@bundledItemKey;
        if(bundledItemKey != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(bundledItemKey, dest);
        }
        StringIntPair[] innerItemArray = obj.@innerItemArray;
        if(innerItemArray != null) {
            foreach(var item in innerItemArray) {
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
    /// Merges an IAPBundledProduction: bundledItemKey by overwrite, and innerItemArray by appending
    /// the decoded pairs after the existing ones. Each pair is read into a fresh StringIntPair
    /// through its own sub-item boundary.
    /// </summary>
    private static IAPBundledProduction Read(IAPBundledProduction obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new IAPBundledProduction();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string bundledItemKey = source.ReadString();
                    if(bundledItemKey != null) {
                        obj.@bundledItemKey = bundledItemKey;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new IAPBundledProduction();
                        ProtoReader.NoteObject(obj, source);
                    }
                    StringIntPair[] innerItemArray = obj.@innerItemArray;
                    List<StringIntPair> addedInnerItemArray = new List<StringIntPair>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        StringIntPair item = Read((StringIntPair)null, source);
                        ProtoReader.EndSubItem(token, source);
                        addedInnerItemArray.Add(item);
                    } while(source.TryReadFieldHeader(2));
                    int innerItemArrayLength;
                    if(innerItemArray == null) {
                        innerItemArrayLength = 0;
                    }else {
                        innerItemArrayLength = innerItemArray.Length;
                    }
                    // The sum of the existing length and the run's count sizes the new array
                    // exactly. For example, 0 existing pairs and 4 read gives length 4, with
                    // CopyTo from the list starting at index 0.
                    StringIntPair[] newInnerItemArray = new StringIntPair[innerItemArrayLength + addedInnerItemArray.Count];
                    if(innerItemArrayLength != 0) {
                        innerItemArray.CopyTo(newInnerItemArray, 0);
                    }
                    addedInnerItemArray.CopyTo(newInnerItemArray, innerItemArrayLength);
                    if(newInnerItemArray != null) {
                        obj.@innerItemArray = newInnerItemArray;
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
    /// Writes itemType here as a string in field 1, unlike StorePopupItem, whose itemType is an
    /// int. Each non-null InventoryReference of invenReferenceArray follows as a field-2 sub-item.
    /// </summary>
    private static void Write(IngameInventoryList obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(IngameInventoryList)) ThrowUnexpectedSubtype(typeof(IngameInventoryList), obj.GetType());
        string itemType = obj.@itemType;
        if(itemType != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(itemType, dest);
        }
        InventoryReference[] invenReferenceArray = obj.@invenReferenceArray;
        if(invenReferenceArray != null) {
            foreach(var item in invenReferenceArray) {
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
    /// Has the same shape as the IAPBundledProduction reader: one string field is overwritten, and
    /// one repeated message field is appended in wire order. Unknown fields are skipped.
    /// </summary>
    private static IngameInventoryList Read(IngameInventoryList obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new IngameInventoryList();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string itemType = source.ReadString();
                    if(itemType != null) {
                        obj.@itemType = itemType;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new IngameInventoryList();
                        ProtoReader.NoteObject(obj, source);
                    }
                    InventoryReference[] invenReferenceArray = obj.@invenReferenceArray;
                    List<InventoryReference> addedInvenReferenceArray = new List<InventoryReference>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        InventoryReference item = Read((InventoryReference)null, source);
                        ProtoReader.EndSubItem(token, source);
                        addedInvenReferenceArray.Add(item);
                    } while(source.TryReadFieldHeader(2));
                    int invenReferenceArrayLength;
                    if(invenReferenceArray == null) {
                        invenReferenceArrayLength = 0;
                    }else {
                        invenReferenceArrayLength = invenReferenceArray.Length;
                    }
                    // Existing references stay at the front of the new array. A run of new
                    // references is copied in behind them, starting at index
                    // invenReferenceArrayLength.
                    InventoryReference[] newInvenReferenceArray = new InventoryReference[invenReferenceArrayLength + addedInvenReferenceArray.Count];
                    if(invenReferenceArrayLength != 0) {
                        invenReferenceArray.CopyTo(newInvenReferenceArray, 0);
                    }
                    addedInvenReferenceArray.CopyTo(newInvenReferenceArray, invenReferenceArrayLength);
                    if(newInvenReferenceArray != null) {
                        obj.@invenReferenceArray = newInvenReferenceArray;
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
    /// Writes itemKey as field 1 when non-null and itemIndex as field 2 when non-zero. An
    /// InventoryReference with a null key and index 0 writes an empty body. The parent still emits
    /// the header and length for it, so the reader rebuilds an element rather than dropping it.
    /// </summary>
    private static void Write(InventoryReference obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(InventoryReference)) ThrowUnexpectedSubtype(typeof(InventoryReference), obj.GetType());
        string itemKey = obj.@itemKey;
        if(itemKey != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(itemKey, dest);
        }
        int itemIndex = obj.@itemIndex;
        if(itemIndex != 0) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(itemIndex, dest);
        }
    }
    
    /// <summary>
    /// Merges an InventoryReference: the key by overwrite when present, and the index as read,
    /// including 0.
    /// </summary>
    private static InventoryReference Read(InventoryReference obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new InventoryReference();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string itemKey = source.ReadString();
                    if(itemKey != null) {
                        obj.@itemKey = itemKey;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new InventoryReference();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int itemIndex = source.ReadInt32();
                    obj.@itemIndex = itemIndex;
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
    /// Writes key as an int in field 1 and value as a float in field 2, encoded as a four-byte
    /// Fixed32. Three optional strings follow in fields 3 to 5. Any value that is not equal to 0
    /// costs exactly five bytes with its header, whatever its magnitude.
    /// </summary>
    private static void Write(KeyValue obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(KeyValue)) ThrowUnexpectedSubtype(typeof(KeyValue), obj.GetType());
        int key = obj.@key;
        if(key != 0) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(key, dest);
        }
        float value = obj.@value;
        // The != 0 test is also false for negative zero, so -0.0f is not written and reads back as
        // +0 on a fresh instance. NaN compares unequal to 0, so it is written.
        if(value != 0) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(value, dest);
        }
        string description = obj.@description;
        if(description != null) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(description, dest);
        }
        string pushTitle = obj.@pushTitle;
        if(pushTitle != null) {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(pushTitle, dest);
        }
        string pushMessage = obj.@pushMessage;
        if(pushMessage != null) {
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(pushMessage, dest);
        }
    }
    
    /// <summary>
    /// Merges a KeyValue. The int key and float value are stored as read, and the three strings
    /// replace their members when present. A field that appears twice keeps its last value.
    /// </summary>
    private static KeyValue Read(KeyValue obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            int intValue;
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new KeyValue();
                        ProtoReader.NoteObject(obj, source);
                    }
                    intValue = source.ReadInt32();
                    obj.@key = intValue;
                    break;
                case 2:
                    if(obj == null) {
                        obj = new KeyValue();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // ReadSingle expects the Fixed32 wire type that Write used for field 2. The
                    // value is stored without a zero check, so an explicit 0 overwrites a merged
                    // value.
                    float value = source.ReadSingle();
                    obj.@value = value;
                    break;
                case 3:
                    if(obj == null) {
                        obj = new KeyValue();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string description = source.ReadString();
                    if(description != null) {
                        obj.@description = description;
                    }
                    break;
                case 4:
                    if(obj == null) {
                        obj = new KeyValue();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string pushTitle = source.ReadString();
                    if(pushTitle != null) {
                        obj.@pushTitle = pushTitle;
                    }
                    break;
                case 5:
                    if(obj == null) {
                        obj = new KeyValue();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string pushMessage = source.ReadString();
                    if(pushMessage != null) {
                        obj.@pushMessage = pushMessage;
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
    /// Writes the scalars of Level in fields 1, 2, 3, 5, 6, 10 and 11, three repeated message lists
    /// in fields 7, 8 and 9, and key in field 100. No field 4 is written or read. startPointArray
    /// and answerPointArray both hold DrawPoint items but use separate field numbers, which is the
    /// only thing that keeps them apart on the wire.
    /// </summary>
    private static void Write(Level obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(Level)) ThrowUnexpectedSubtype(typeof(Level), obj.GetType());
        int levelIndex = obj.@levelIndex;
        if(levelIndex != 0) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(levelIndex, dest);
        }
        int height = obj.@height;
        if(height != 0) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(height, dest);
        }
        int width = obj.@width;
        if(width != 0) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(width, dest);
        }
        float sumOfDistance = obj.@sumOfDistance;
        if(sumOfDistance != 0) {
            // sumOfDistance and sumOfArea use Fixed32, so each costs four bytes plus its header
            // when it is non-zero. The reader uses ReadSingle for both.
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(sumOfDistance, dest);
        }
        float sumOfArea = obj.@sumOfArea;
        if(sumOfArea != 0) {
            ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(sumOfArea, dest);
        }
        DrawPoint[] startPointArray = obj.@startPointArray;
        if(startPointArray != null) {
            foreach(var item in startPointArray) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        DrawPoint[] answerPointArray = obj.@answerPointArray;
        if(answerPointArray != null) {
            foreach(var item in answerPointArray) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        HintData[] hintDataArray = obj.@hintDataArray;
        if(hintDataArray != null) {
            foreach(var item in hintDataArray) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        // canBeReceivedGift is written only when true, so a false value is simply absent from the
        // Level's bytes.
        bool canBeReceivedGift = obj.@canBeReceivedGift;
        if(canBeReceivedGift) {
            ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(canBeReceivedGift, dest);
        }
        int artLevelProperty = obj.@artLevelProperty;
        if(artLevelProperty != 0) {
            ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(artLevelProperty, dest);
        }
        string key = obj.@key;
        if(key != null) {
            ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(key, dest);
        }
    }
    
    /// <summary>
    /// Merges a Level. The three repeated fields each append to their own array, scalars and key
    /// overwrite, and a field-4 entry from other data falls through to default and is skipped. Each
    /// nested DrawPoint or HintData is read into a fresh instance.
    /// </summary>
    private static Level Read(Level obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            int intValue;
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    intValue = source.ReadInt32();
                    obj.@levelIndex = intValue;
                    break;
                case 2:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    intValue = source.ReadInt32();
                    obj.@height = intValue;
                    break;
                case 3:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    intValue = source.ReadInt32();
                    obj.@width = intValue;
                    break;
                case 5:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    float sumOfDistance = source.ReadSingle();
                    obj.@sumOfDistance = sumOfDistance;
                    break;
                case 6:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    float sumOfArea = source.ReadSingle();
                    obj.@sumOfArea = sumOfArea;
                    break;
                case 7:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // Start points and answer points are decoded by the same DrawPoint reader.
                    // Only the field number, 7 or 8, decides which array a run extends.
                    DrawPoint[] startPointArray = obj.@startPointArray;
                    List<DrawPoint> addedStartPointArray = new List<DrawPoint>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        DrawPoint item = Read((DrawPoint)null, source);
                        ProtoReader.EndSubItem(token, source);
                        addedStartPointArray.Add(item);
                    } while(source.TryReadFieldHeader(7));
                    int startPointArrayLength;
                    if(startPointArray == null) {
                        startPointArrayLength = 0;
                    }else {
                        startPointArrayLength = startPointArray.Length;
                    }
                    DrawPoint[] newStartPointArray = new DrawPoint[startPointArrayLength + addedStartPointArray.Count];
                    if(startPointArrayLength != 0) {
                        startPointArray.CopyTo(newStartPointArray, 0);
                    }
                    addedStartPointArray.CopyTo(newStartPointArray, startPointArrayLength);
                    if(newStartPointArray != null) {
                        obj.@startPointArray = newStartPointArray;
                    }
                    break;
                case 8:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    DrawPoint[] answerPointArray = obj.@answerPointArray;
                    List<DrawPoint> addedAnswerPointArray = new List<DrawPoint>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        DrawPoint item = Read((DrawPoint)null, source);
                        ProtoReader.EndSubItem(token, source);
                        addedAnswerPointArray.Add(item);
                    } while(source.TryReadFieldHeader(8));
                    int answerPointArrayLength;
                    if(answerPointArray == null) {
                        answerPointArrayLength = 0;
                    }else {
                        answerPointArrayLength = answerPointArray.Length;
                    }
                    DrawPoint[] newAnswerPointArray = new DrawPoint[answerPointArrayLength + addedAnswerPointArray.Count];
                    if(answerPointArrayLength != 0) {
                        answerPointArray.CopyTo(newAnswerPointArray, 0);
                    }
                    addedAnswerPointArray.CopyTo(newAnswerPointArray, answerPointArrayLength);
                    if(newAnswerPointArray != null) {
                        obj.@answerPointArray = newAnswerPointArray;
                    }
                    break;
                case 9:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // Hint entries are gathered in wire order and appended, so the order of
                    // hintDataArray after a round trip matches the order of the non-null entries
                    // when it was written.
                    HintData[] hintDataArray = obj.@hintDataArray;
                    List<HintData> addedHintDataArray = new List<HintData>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        HintData item = Read((HintData)null, source);
                        ProtoReader.EndSubItem(token, source);
                        addedHintDataArray.Add(item);
                    } while(source.TryReadFieldHeader(9));
                    int hintDataArrayLength;
                    if(hintDataArray == null) {
                        hintDataArrayLength = 0;
                    }else {
                        hintDataArrayLength = hintDataArray.Length;
                    }
                    HintData[] newHintDataArray = new HintData[hintDataArrayLength + addedHintDataArray.Count];
                    if(hintDataArrayLength != 0) {
                        hintDataArray.CopyTo(newHintDataArray, 0);
                    }
                    addedHintDataArray.CopyTo(newHintDataArray, hintDataArrayLength);
                    if(newHintDataArray != null) {
                        obj.@hintDataArray = newHintDataArray;
                    }
                    break;
                case 10:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    bool canBeReceivedGift = source.ReadBoolean();
                    obj.@canBeReceivedGift = canBeReceivedGift;
                    break;
                case 11:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    intValue = source.ReadInt32();
                    obj.@artLevelProperty = intValue;
                    break;
                case 100:
                    if(obj == null) {
                        obj = new Level();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string key = source.ReadString();
                    if(key != null) {
                        obj.@key = key;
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
    /// Writes packageName, page, description and listedOnPackageScene in fields 1 to 4. It then
    /// writes unlockCondition as a single embedded message in field 5 when non-null, each non-null
    /// Level of levelArray in field 50, and key in field 100.
    /// </summary>
    private static void Write(Package obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(Package)) ThrowUnexpectedSubtype(typeof(Package), obj.GetType());
        string packageName = obj.@packageName;
        if(packageName != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(packageName, dest);
        }
        int page = obj.@page;
        if(page != 0) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(page, dest);
        }
        string description = obj.@description;
        if(description != null) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(description, dest);
        }
        bool listedOnPackageScene = obj.@listedOnPackageScene;
        if(listedOnPackageScene) {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(listedOnPackageScene, dest);
        }
        PackageUnlockCondition unlockCondition = obj.@unlockCondition;
        // A non-null unlockCondition is wrapped even when all its members are default. The
        // sub-item is then empty, but its presence still makes the reader produce a non-null
        // condition.
        if(unlockCondition != null) {
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(unlockCondition, dest);
            Write(unlockCondition, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        Level[] levelArray = obj.@levelArray;
        if(levelArray != null) {
            foreach(var item in levelArray) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(50, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        string key = obj.@key;
        if(key != null) {
            ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(key, dest);
        }
    }
    
    /// <summary>
    /// Merges a Package. Scalars and strings overwrite, levelArray appends, and unlockCondition
    /// merges into the instance already held. Fields 1 to 5, 50 and 100 are recognized, and all
    /// others are skipped.
    /// </summary>
    private static Package Read(Package obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            int intValue;
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new Package();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string packageName = source.ReadString();
                    if(packageName != null) {
                        obj.@packageName = packageName;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new Package();
                        ProtoReader.NoteObject(obj, source);
                    }
                    intValue = source.ReadInt32();
                    obj.@page = intValue;
                    break;
                case 3:
                    if(obj == null) {
                        obj = new Package();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string description = source.ReadString();
                    if(description != null) {
                        obj.@description = description;
                    }
                    break;
                case 4:
                    if(obj == null) {
                        obj = new Package();
                        ProtoReader.NoteObject(obj, source);
                    }
                    bool listedOnPackageScene = source.ReadBoolean();
                    obj.@listedOnPackageScene = listedOnPackageScene;
                    break;
                case 5:
                    if(obj == null) {
                        obj = new Package();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // A single embedded message merges into the member already present, unlike the
                    // repeated fields. Read receives obj.unlockCondition, so if that holds a
                    // starCount of 3 and the stream carries only unlockPackageName, starCount
                    // stays 3. When the member is null, Read creates a new one. If field 5 appears
                    // twice, the second merges into the result of the first.
                    PackageUnlockCondition unlockCondition = obj.@unlockCondition;
                    ProtoBuf.SubItemToken unlockConditionToken = ProtoReader.StartSubItem(source);
                    PackageUnlockCondition mergedUnlockCondition = Read(unlockCondition, source);
                    ProtoReader.EndSubItem(unlockConditionToken, source);
                    if(mergedUnlockCondition != null) {
                        obj.@unlockCondition = mergedUnlockCondition;
                    }
                    break;
                case 50:
                    if(obj == null) {
                        obj = new Package();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // Levels are decoded into fresh instances and appended after any already in
                    // levelArray. Every Level in turn reads its own nested arrays within its
                    // sub-item boundary.
                    Level[] levelArray = obj.@levelArray;
                    List<Level> addedLevelArray = new List<Level>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        Level item = Read((Level)null, source);
                        ProtoReader.EndSubItem(token, source);
                        addedLevelArray.Add(item);
                    } while(source.TryReadFieldHeader(50));
                    int levelArrayLength;
                    if(levelArray == null) {
                        levelArrayLength = 0;
                    }else {
                        levelArrayLength = levelArray.Length;
                    }
                    Level[] newLevelArray = new Level[levelArrayLength + addedLevelArray.Count];
                    if(levelArrayLength != 0) {
                        levelArray.CopyTo(newLevelArray, 0);
                    }
                    addedLevelArray.CopyTo(newLevelArray, levelArrayLength);
                    if(newLevelArray != null) {
                        obj.@levelArray = newLevelArray;
                    }
                    break;
                case 100:
                    if(obj == null) {
                        obj = new Package();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string key = source.ReadString();
                    if(key != null) {
                        obj.@key = key;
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
    /// Field numbers start at 2: starCount is field 2 when non-zero and unlockPackageName is field
    /// 3 when non-null. Field 1 is neither written nor read, and the reader would skip it.
    /// </summary>
    private static void Write(PackageUnlockCondition obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(PackageUnlockCondition)) ThrowUnexpectedSubtype(typeof(PackageUnlockCondition), obj.GetType());
        int starCount = obj.@starCount;
        if(starCount != 0) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(starCount, dest);
        }
        string unlockPackageName = obj.@unlockPackageName;
        if(unlockPackageName != null) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(unlockPackageName, dest);
        }
    }
    
    /// <summary>
    /// Merges a PackageUnlockCondition: starCount as read, including 0, and unlockPackageName when
    /// present.
    /// </summary>
    private static PackageUnlockCondition Read(PackageUnlockCondition obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            int intValue;
            switch(fieldNumber) {
                case 2:
                    if(obj == null) {
                        obj = new PackageUnlockCondition();
                        ProtoReader.NoteObject(obj, source);
                    }
                    intValue = source.ReadInt32();
                    obj.@starCount = intValue;
                    break;
                case 3:
                    if(obj == null) {
                        obj = new PackageUnlockCondition();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string unlockPackageName = source.ReadString();
                    if(unlockPackageName != null) {
                        obj.@unlockPackageName = unlockPackageName;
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
    /// Writes attendedDay as field 1 when non-zero, each non-null StringIntPair of reward as a
    /// field-2 sub-item, and key in field 100 when non-null.
    /// </summary>
    private static void Write(RewardedInAppItem obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(RewardedInAppItem)) ThrowUnexpectedSubtype(typeof(RewardedInAppItem), obj.GetType());
        int attendedDay = obj.@attendedDay;
        if(attendedDay != 0) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(attendedDay, dest);
        }
        StringIntPair[] reward = obj.@reward;
        if(reward != null) {
            foreach(var item in reward) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        string key = obj.@key;
        if(key != null) {
            ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(key, dest);
        }
    }
    
    /// <summary>
    /// Merges a RewardedInAppItem: attendedDay by overwrite, reward by appending pairs after the
    /// existing ones, and key by overwrite when present.
    /// </summary>
    private static RewardedInAppItem Read(RewardedInAppItem obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            int intValue;
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new RewardedInAppItem();
                        ProtoReader.NoteObject(obj, source);
                    }
                    intValue = source.ReadInt32();
                    obj.@attendedDay = intValue;
                    break;
                case 2:
                    if(obj == null) {
                        obj = new RewardedInAppItem();
                        ProtoReader.NoteObject(obj, source);
                    }
                    StringIntPair[] reward = obj.@reward;
                    List<StringIntPair> addedReward = new List<StringIntPair>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        StringIntPair item = Read((StringIntPair)null, source);
                        ProtoReader.EndSubItem(token, source);
                        addedReward.Add(item);
                    } while(source.TryReadFieldHeader(2));
                    int rewardLength;
                    if(reward == null) {
                        rewardLength = 0;
                    }else {
                        rewardLength = reward.Length;
                    }
                    // Example: an item that already holds 1 reward pair and reads a run of 2 ends
                    // with 3 pairs, with the original at index 0.
                    StringIntPair[] newReward = new StringIntPair[rewardLength + addedReward.Count];
                    if(rewardLength != 0) {
                        reward.CopyTo(newReward, 0);
                    }
                    addedReward.CopyTo(newReward, rewardLength);
                    if(newReward != null) {
                        obj.@reward = newReward;
                    }
                    break;
                case 100:
                    if(obj == null) {
                        obj = new RewardedInAppItem();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string key = source.ReadString();
                    if(key != null) {
                        obj.@key = key;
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
    /// Writes the whole tree. The single objects gameOption (1), formulaBalance (3), sevenDayReward
    /// (4), achievement (8) and leaderboard (9) go out as one sub-item each. The arrays in fields
    /// 2, 5, 6, 7, 10, 11 and 12 go out as one sub-item per non-null element. Each nested Write
    /// recurses the same way, so a Root with 2 packages of 10 levels each emits 2 field-2 items,
    /// each holding 10 field-50 items.
    /// </summary>
    private static void Write(Root obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(Root)) ThrowUnexpectedSubtype(typeof(Root), obj.GetType());
        GameOption gameOption = obj.@gameOption;
        if(gameOption != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(gameOption, dest);
            Write(gameOption, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        Package[] packageArray = obj.@packageArray;
        if(packageArray != null) {
            foreach(var item in packageArray) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        FormulaBalance formulaBalance = obj.@formulaBalance;
        if(formulaBalance != null) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(formulaBalance, dest);
            Write(formulaBalance, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        SevenDayReward sevenDayReward = obj.@sevenDayReward;
        if(sevenDayReward != null) {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(sevenDayReward, dest);
            Write(sevenDayReward, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        StorePopupItem[] storePopupItemArray = obj.@storePopupItemArray;
        if(storePopupItemArray != null) {
            foreach(var item in storePopupItemArray) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        EventNotification[] eventNotificationArray = obj.@eventNotificationArray;
        if(eventNotificationArray != null) {
            foreach(var item in eventNotificationArray) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        DailyPuzzleCondition[] dailyPuzzle = obj.@dailyPuzzle;
        if(dailyPuzzle != null) {
            foreach(var item in dailyPuzzle) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        // achievement and leaderboard share the AchievementContainer layout and differ only by
        // field number, 8 versus 9. Swapping the numbers on one side would make the reader fill
        // the other member.
        AchievementContainer achievement = obj.@achievement;
        if(achievement != null) {
            ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(achievement, dest);
            Write(achievement, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        AchievementContainer leaderboard = obj.@leaderboard;
        if(leaderboard != null) {
            ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(leaderboard, dest);
            Write(leaderboard, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        IngameInventoryList[] inventoryArray = obj.@inventoryArray;
        if(inventoryArray != null) {
            foreach(var item in inventoryArray) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        IAPBundledProduction[] bundleArray = obj.@bundleArray;
        if(bundleArray != null) {
            foreach(var item in bundleArray) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        RewardedInAppItem[] rewardArray = obj.@rewardArray;
        if(rewardArray != null) {
            foreach(var item in rewardArray) {
                if(item != null) {
                    ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
    }
    
    /// <summary>
    /// Merges a Root. subItemToken serves the five single-object cases, while the repeated cases
    /// declare their own token inside each do loop. Single objects merge into the members already
    /// held, arrays grow by appending, and unknown top-level fields are skipped.
    /// </summary>
    private static Root Read(Root obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            ProtoBuf.SubItemToken subItemToken;
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // Passes the existing gameOption so that fields missing from this sub-item
                    // leave its current values alone. StartSubItem limits the nested Read to this
                    // sub-item's length, and EndSubItem must follow before the next header is
                    // read.
                    GameOption gameOption = obj.@gameOption;
                    subItemToken = ProtoReader.StartSubItem(source);
                    GameOption mergedGameOption = Read(gameOption, source);
                    ProtoReader.EndSubItem(subItemToken, source);
                    if(mergedGameOption != null) {
                        obj.@gameOption = mergedGameOption;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // Each Package in a run is decoded into a new instance and appended after any
                    // packages already held. An existing package is never merged with an incoming
                    // one, even if both have the same key.
                    Package[] packageArray = obj.@packageArray;
                    List<Package> addedPackageArray = new List<Package>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        Package item = Read((Package)null, source);
                        ProtoReader.EndSubItem(token, source);
                        addedPackageArray.Add(item);
                    } while(source.TryReadFieldHeader(2));
                    int packageArrayLength;
                    if(packageArray == null) {
                        packageArrayLength = 0;
                    }else {
                        packageArrayLength = packageArray.Length;
                    }
                    Package[] newPackageArray = new Package[packageArrayLength + addedPackageArray.Count];
                    if(packageArrayLength != 0) {
                        packageArray.CopyTo(newPackageArray, 0);
                    }
                    addedPackageArray.CopyTo(newPackageArray, packageArrayLength);
                    if(newPackageArray != null) {
                        obj.@packageArray = newPackageArray;
                    }
                    break;
                case 3:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    FormulaBalance formulaBalance = obj.@formulaBalance;
                    subItemToken = ProtoReader.StartSubItem(source);
                    FormulaBalance mergedFormulaBalance = Read(formulaBalance, source);
                    ProtoReader.EndSubItem(subItemToken, source);
                    if(mergedFormulaBalance != null) {
                        obj.@formulaBalance = mergedFormulaBalance;
                    }
                    break;
                case 4:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    SevenDayReward sevenDayReward = obj.@sevenDayReward;
                    subItemToken = ProtoReader.StartSubItem(source);
                    SevenDayReward mergedSevenDayReward = Read(sevenDayReward, source);
                    ProtoReader.EndSubItem(subItemToken, source);
                    if(mergedSevenDayReward != null) {
                        obj.@sevenDayReward = mergedSevenDayReward;
                    }
                    break;
                case 5:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // Store popup items, event notifications and daily puzzles in fields 5, 6 and
                    // 7 follow the same run-then-append pattern as packageArray, each with its own
                    // element reader.
                    StorePopupItem[] storePopupItemArray = obj.@storePopupItemArray;
                    List<StorePopupItem> addedStorePopupItemArray = new List<StorePopupItem>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        StorePopupItem item = Read((StorePopupItem)null, source);
                        ProtoReader.EndSubItem(token, source);
                        addedStorePopupItemArray.Add(item);
                    } while(source.TryReadFieldHeader(5));
                    int storePopupItemArrayLength;
                    if(storePopupItemArray == null) {
                        storePopupItemArrayLength = 0;
                    }else {
                        storePopupItemArrayLength = storePopupItemArray.Length;
                    }
                    StorePopupItem[] newStorePopupItemArray = new StorePopupItem[storePopupItemArrayLength + addedStorePopupItemArray.Count];
                    if(storePopupItemArrayLength != 0) {
                        storePopupItemArray.CopyTo(newStorePopupItemArray, 0);
                    }
                    addedStorePopupItemArray.CopyTo(newStorePopupItemArray, storePopupItemArrayLength);
                    if(newStorePopupItemArray != null) {
                        obj.@storePopupItemArray = newStorePopupItemArray;
                    }
                    break;
                case 6:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    EventNotification[] eventNotificationArray = obj.@eventNotificationArray;
                    List<EventNotification> addedEventNotificationArray = new List<EventNotification>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        EventNotification item = Read((EventNotification)null, source);
                        ProtoReader.EndSubItem(token, source);
                        addedEventNotificationArray.Add(item);
                    } while(source.TryReadFieldHeader(6));
                    int eventNotificationArrayLength;
                    if(eventNotificationArray == null) {
                        eventNotificationArrayLength = 0;
                    }else {
                        eventNotificationArrayLength = eventNotificationArray.Length;
                    }
                    EventNotification[] newEventNotificationArray = new EventNotification[eventNotificationArrayLength + addedEventNotificationArray.Count];
                    if(eventNotificationArrayLength != 0) {
                        eventNotificationArray.CopyTo(newEventNotificationArray, 0);
                    }
                    addedEventNotificationArray.CopyTo(newEventNotificationArray, eventNotificationArrayLength);
                    if(newEventNotificationArray != null) {
                        obj.@eventNotificationArray = newEventNotificationArray;
                    }
                    break;
                case 7:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    DailyPuzzleCondition[] dailyPuzzle = obj.@dailyPuzzle;
                    List<DailyPuzzleCondition> addedDailyPuzzle = new List<DailyPuzzleCondition>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        DailyPuzzleCondition item = Read((DailyPuzzleCondition)null, source);
                        ProtoReader.EndSubItem(token, source);
                        addedDailyPuzzle.Add(item);
                    } while(source.TryReadFieldHeader(7));
                    int dailyPuzzleLength;
                    if(dailyPuzzle == null) {
                        dailyPuzzleLength = 0;
                    }else {
                        dailyPuzzleLength = dailyPuzzle.Length;
                    }
                    DailyPuzzleCondition[] newDailyPuzzle = new DailyPuzzleCondition[dailyPuzzleLength + addedDailyPuzzle.Count];
                    if(dailyPuzzleLength != 0) {
                        dailyPuzzle.CopyTo(newDailyPuzzle, 0);
                    }
                    addedDailyPuzzle.CopyTo(newDailyPuzzle, dailyPuzzleLength);
                    if(newDailyPuzzle != null) {
                        obj.@dailyPuzzle = newDailyPuzzle;
                    }
                    break;
                case 8:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    AchievementContainer achievement = obj.@achievement;
                    subItemToken = ProtoReader.StartSubItem(source);
                    // The achievement sub-item merges into the existing AchievementContainer, and
                    // that container's own lists then append. Reading two field-8 sub-items with 2
                    // actions each therefore leaves actionArray with 4 entries.
                    AchievementContainer mergedAchievement = Read(achievement, source);
                    ProtoReader.EndSubItem(subItemToken, source);
                    if(mergedAchievement != null) {
                        obj.@achievement = mergedAchievement;
                    }
                    break;
                case 9:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    AchievementContainer leaderboard = obj.@leaderboard;
                    subItemToken = ProtoReader.StartSubItem(source);
                    AchievementContainer mergedLeaderboard = Read(leaderboard, source);
                    ProtoReader.EndSubItem(subItemToken, source);
                    if(mergedLeaderboard != null) {
                        obj.@leaderboard = mergedLeaderboard;
                    }
                    break;
                case 10:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // Inventory lists, bundles and rewards in fields 10 to 12 are appended in wire
                    // order after the existing entries of their arrays.
                    IngameInventoryList[] inventoryArray = obj.@inventoryArray;
                    List<IngameInventoryList> addedInventoryArray = new List<IngameInventoryList>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        IngameInventoryList item = Read((IngameInventoryList)null, source);
                        ProtoReader.EndSubItem(token, source);
                        addedInventoryArray.Add(item);
                    } while(source.TryReadFieldHeader(10));
                    int inventoryArrayLength;
                    if(inventoryArray == null) {
                        inventoryArrayLength = 0;
                    }else {
                        inventoryArrayLength = inventoryArray.Length;
                    }
                    IngameInventoryList[] newInventoryArray = new IngameInventoryList[inventoryArrayLength + addedInventoryArray.Count];
                    if(inventoryArrayLength != 0) {
                        inventoryArray.CopyTo(newInventoryArray, 0);
                    }
                    addedInventoryArray.CopyTo(newInventoryArray, inventoryArrayLength);
                    if(newInventoryArray != null) {
                        obj.@inventoryArray = newInventoryArray;
                    }
                    break;
                case 11:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    IAPBundledProduction[] bundleArray = obj.@bundleArray;
                    List<IAPBundledProduction> addedBundleArray = new List<IAPBundledProduction>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        IAPBundledProduction item = Read((IAPBundledProduction)null, source);
                        ProtoReader.EndSubItem(token, source);
                        addedBundleArray.Add(item);
                    } while(source.TryReadFieldHeader(11));
                    int bundleArrayLength;
                    if(bundleArray == null) {
                        bundleArrayLength = 0;
                    }else {
                        bundleArrayLength = bundleArray.Length;
                    }
                    IAPBundledProduction[] newBundleArray = new IAPBundledProduction[bundleArrayLength + addedBundleArray.Count];
                    if(bundleArrayLength != 0) {
                        bundleArray.CopyTo(newBundleArray, 0);
                    }
                    addedBundleArray.CopyTo(newBundleArray, bundleArrayLength);
                    if(newBundleArray != null) {
                        obj.@bundleArray = newBundleArray;
                    }
                    break;
                case 12:
                    if(obj == null) {
                        obj = new Root();
                        ProtoReader.NoteObject(obj, source);
                    }
                    RewardedInAppItem[] rewardArray = obj.@rewardArray;
                    List<RewardedInAppItem> addedRewardArray = new List<RewardedInAppItem>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        RewardedInAppItem item = Read((RewardedInAppItem)null, source);
                        ProtoReader.EndSubItem(token, source);
                        addedRewardArray.Add(item);
                    } while(source.TryReadFieldHeader(12));
                    int rewardArrayLength;
                    if(rewardArray == null) {
                        rewardArrayLength = 0;
                    }else {
                        rewardArrayLength = rewardArray.Length;
                    }
                    RewardedInAppItem[] newRewardArray = new RewardedInAppItem[rewardArrayLength + addedRewardArray.Count];
                    if(rewardArrayLength != 0) {
                        rewardArray.CopyTo(newRewardArray, 0);
                    }
                    addedRewardArray.CopyTo(newRewardArray, rewardArrayLength);
                    if(newRewardArray != null) {
                        obj.@rewardArray = newRewardArray;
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
    /// SevenDayReward has one member, rewardArray, written as repeated field-1 SevenDayRewardPerDay
    /// messages, with nulls dropped.
    /// </summary>
    private static void Write(SevenDayReward obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(SevenDayReward)) ThrowUnexpectedSubtype(typeof(SevenDayReward), obj.GetType());
        SevenDayRewardPerDay[] rewardArray = obj.@rewardArray;
        if(rewardArray != null) {
            foreach(var item in rewardArray) {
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
    /// Appends each run of field-1 per-day entries to rewardArray and skips other fields. The array
    /// order after reading matches the order of the non-null entries when written.
    /// </summary>
    private static SevenDayReward Read(SevenDayReward obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new SevenDayReward();
                        ProtoReader.NoteObject(obj, source);
                    }
                    SevenDayRewardPerDay[] rewardArray = obj.@rewardArray;
                    List<SevenDayRewardPerDay> addedRewardArray = new List<SevenDayRewardPerDay>();
                    do {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        SevenDayRewardPerDay item = Read((SevenDayRewardPerDay)null, source);
                        ProtoReader.EndSubItem(token, source);
                        addedRewardArray.Add(item);
                    } while(source.TryReadFieldHeader(1));
                    int rewardArrayLength;
                    if(rewardArray == null) {
                        rewardArrayLength = 0;
                    }else {
                        rewardArrayLength = rewardArray.Length;
                    }
                    SevenDayRewardPerDay[] newRewardArray = new SevenDayRewardPerDay[rewardArrayLength + addedRewardArray.Count];
                    if(rewardArrayLength != 0) {
                        rewardArray.CopyTo(newRewardArray, 0);
                    }
                    addedRewardArray.CopyTo(newRewardArray, rewardArrayLength);
                    if(newRewardArray != null) {
                        obj.@rewardArray = newRewardArray;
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
    /// Writes itemKey in field 1, itemCount in field 2 when non-zero, and description, pushTitle
    /// and pushMessage in fields 3 to 5 when non-null. Fields 3 to 5 use the same numbers as the
    /// matching strings in KeyValue.
    /// </summary>
    private static void Write(SevenDayRewardPerDay obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(SevenDayRewardPerDay)) ThrowUnexpectedSubtype(typeof(SevenDayRewardPerDay), obj.GetType());
        string itemKey = obj.@itemKey;
        if(itemKey != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(itemKey, dest);
        }
        int itemCount = obj.@itemCount;
        if(itemCount != 0) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(itemCount, dest);
        }
        string description = obj.@description;
        if(description != null) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(description, dest);
        }
        string pushTitle = obj.@pushTitle;
        if(pushTitle != null) {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(pushTitle, dest);
        }
        string pushMessage = obj.@pushMessage;
        if(pushMessage != null) {
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(pushMessage, dest);
        }
    }
    
    /// <summary>
    /// Merges a SevenDayRewardPerDay. The four string cases share stringValue, and itemCount is
    /// stored as read.
    /// </summary>
    private static SevenDayRewardPerDay Read(SevenDayRewardPerDay obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            string stringValue;
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new SevenDayRewardPerDay();
                        ProtoReader.NoteObject(obj, source);
                    }
                    stringValue = source.ReadString();
                    if(stringValue != null) {
                        obj.@itemKey = stringValue;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new SevenDayRewardPerDay();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int itemCount = source.ReadInt32();
                    obj.@itemCount = itemCount;
                    break;
                case 3:
                    if(obj == null) {
                        obj = new SevenDayRewardPerDay();
                        ProtoReader.NoteObject(obj, source);
                    }
                    stringValue = source.ReadString();
                    if(stringValue != null) {
                        obj.@description = stringValue;
                    }
                    break;
                case 4:
                    if(obj == null) {
                        obj = new SevenDayRewardPerDay();
                        ProtoReader.NoteObject(obj, source);
                    }
                    stringValue = source.ReadString();
                    if(stringValue != null) {
                        obj.@pushTitle = stringValue;
                    }
                    break;
                case 5:
                    if(obj == null) {
                        obj = new SevenDayRewardPerDay();
                        ProtoReader.NoteObject(obj, source);
                    }
                    stringValue = source.ReadString();
                    if(stringValue != null) {
                        obj.@pushMessage = stringValue;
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
    /// Writes itemKey in field 1, the int itemType in field 2 when non-zero, and displayName in
    /// field 3.
    /// </summary>
    private static void Write(StorePopupItem obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(StorePopupItem)) ThrowUnexpectedSubtype(typeof(StorePopupItem), obj.GetType());
        string itemKey = obj.@itemKey;
        if(itemKey != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(itemKey, dest);
        }
        int itemType = obj.@itemType;
        if(itemType != 0) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(itemType, dest);
        }
        string displayName = obj.@displayName;
        if(displayName != null) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(displayName, dest);
        }
    }
    
    /// <summary>
    /// Merges a StorePopupItem: strings overwrite when present, and itemType is stored as read,
    /// including 0.
    /// </summary>
    private static StorePopupItem Read(StorePopupItem obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            string stringValue;
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new StorePopupItem();
                        ProtoReader.NoteObject(obj, source);
                    }
                    stringValue = source.ReadString();
                    if(stringValue != null) {
                        obj.@itemKey = stringValue;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new StorePopupItem();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int itemType = source.ReadInt32();
                    obj.@itemType = itemType;
                    break;
                case 3:
                    if(obj == null) {
                        obj = new StorePopupItem();
                        ProtoReader.NoteObject(obj, source);
                    }
                    stringValue = source.ReadString();
                    if(stringValue != null) {
                        obj.@displayName = stringValue;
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
    /// Wraps one string so that string lists can travel as repeated messages: field 1 holds str
    /// when non-null. A null str gives an empty sub-item, which reads back as a StringForArray
    /// whose str is the class default rather than as a missing element.
    /// </summary>
    private static void Write(StringForArray obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(StringForArray)) ThrowUnexpectedSubtype(typeof(StringForArray), obj.GetType());
        string str = obj.@str;
        if(str != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(str, dest);
        }
    }
    
    /// <summary>
    /// Merges a StringForArray: str is replaced when field 1 is present, and all other fields are
    /// skipped.
    /// </summary>
    private static StringForArray Read(StringForArray obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new StringForArray();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string str = source.ReadString();
                    if(str != null) {
                        obj.@str = str;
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
    /// Writes a string in field 1 when non-null and an int in field 2 when non-zero, so a v of 0 is
    /// omitted.
    /// </summary>
    private static void Write(StringIntPair obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(StringIntPair)) ThrowUnexpectedSubtype(typeof(StringIntPair), obj.GetType());
        string str = obj.@str;
        if(str != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(str, dest);
        }
        int v = obj.@v;
        if(v != 0) {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(v, dest);
        }
    }
    
    /// <summary>
    /// Merges a StringIntPair: str by overwrite when present, and v as read.
    /// </summary>
    private static StringIntPair Read(StringIntPair obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new StringIntPair();
                        ProtoReader.NoteObject(obj, source);
                    }
                    string str = source.ReadString();
                    if(str != null) {
                        obj.@str = str;
                    }
                    break;
                case 2:
                    if(obj == null) {
                        obj = new StringIntPair();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int v = source.ReadInt32();
                    obj.@v = v;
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
    /// Returns the key that Serialize and Deserialize dispatch on, or -1 when the type is not in
    /// knownTypes. Only exact matches count: typeof(Level) gives 12, while a class deriving from
    /// Level gives -1.
    /// </summary>
    protected override int GetKeyImpl(System.Type type) {
        int key;
        if(knownTypes.TryGetValue(type, out key))
            return key;
        return -1;
    }

    #pragma warning disable 0219
    #pragma warning disable 0162

    /// <summary>
    /// Sends the key from GetKeyImpl to the matching Write overload, so key 12 leads to
    /// Write((Level)value, dest). A key outside 0 to 21 writes nothing. The cases here, the cases
    /// in Deserialize and the entries in the static constructor must use identical numbering. If
    /// only one list is renumbered, value reaches a cast to the wrong type and throws
    /// InvalidCastException.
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
    /// value is the instance to merge into, or null to create one. Each Read returns either the
    /// merged instance or the new one, never null. A key outside 0 to 21 returns null without
    /// reading from source.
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
    /// Fills knownTypes before the class is first used. The capacity of 22 equals the number of
    /// entries, and the keys follow the alphabetical order of the type names. Dictionary.Add throws
    /// on a duplicate type, so listing a type twice would make the type initializer fail.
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
