/*
 * Reads and writes protobuf messages through the ProtoBuf ProtoReader and ProtoWriter APIs: one
 * reader for UnionOccupationData, a writer and reader pair for WizardAttr, and a lookup from a
 * Type to its model key. Each Read loops over field headers and switches on the field number.
 * Every branch creates the instance on first use and registers it with NoteObject before
 * assigning, so the field order in the stream does not matter. Unknown field numbers are kept as
 * extension data. Write emits that data again after the known fields, so unknown fields survive a
 * read-then-write round trip. Field numbers and wire types in Write must stay paired with the
 * ReadInt32 and ReadSingle calls in the matching Read.
 */
namespace proto {
    public sealed partial class FadeSerializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Merges onto the passed instance, or onto a new one if it is null, so fields missing from
        /// the stream keep whatever value the instance already had. The returned object is never
        /// null, because the check after the loop creates one if no field created it.
        /// </summary>
        private static global::proto.UnionOccupationData Read(global::proto.UnionOccupationData instance, global::ProtoBuf.ProtoReader source) {
            // printEnum receives the decoded UnionFState for field 4 before it is stored in State.
            int num; global::proto.UnionFState printEnum;
            // The loop stops once ReadFieldHeader yields zero or less, which marks the end of this
            // message's fields.
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        // The same lazy-creation line opens every case, because any field can
                        // arrive first. NoteObject registers the new object with the reader before
                        // any of its fields are set.
                        if(instance == null) { global::proto.UnionOccupationData x = new global::proto.UnionOccupationData(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
                        int num1;
                        instance.CopydId = num1 = source.ReadInt32();
                        break;
                    case 2:
                        if(instance == null) { global::proto.UnionOccupationData x = new global::proto.UnionOccupationData(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
                        string str;
                        // A null string from the reader leaves UnionId unchanged rather than
                        // clearing it; field 3 below follows the same rule.
                        if ((str = source.ReadString()) != null) { instance.UnionId = str; }
                        break;
                    case 3:
                        if(instance == null) { global::proto.UnionOccupationData x = new global::proto.UnionOccupationData(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
                        if ((str = source.ReadString()) != null) { instance.UnionName = str; }
                        break;
                    case 4:
                        if(instance == null) { global::proto.UnionOccupationData x = new global::proto.UnionOccupationData(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
                        // Wire values 0 to 3 map one-to-one onto the four UnionFState members; for
                        // example, 2 gives UnionFPrepare. Any other number, such as 7, goes to
                        // ThrowEnumException. The default assignment after that call only keeps
                        // printEnum definitely assigned for the compiler.
                        switch (num1 = source.ReadInt32()) {
                            case 0: printEnum = global::proto.UnionFState.UnionFEmpty; break;
                            case 1: printEnum = global::proto.UnionFState.UnionFQueue; break;
                            case 2: printEnum = global::proto.UnionFState.UnionFPrepare; break;
                            case 3: printEnum = global::proto.UnionFState.UnionFFighting; break;
                            default: source.ThrowEnumException(typeof(global::proto.UnionFState), num1); printEnum = default(global::proto.UnionFState); break;
                        }
                        instance.State = printEnum;
                        break;
                    case 5:
                        if(instance == null) { global::proto.UnionOccupationData x = new global::proto.UnionOccupationData(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
                        int num2;
                        instance.OccupyTime = num2 = source.ReadInt32();
                        // Setting OccupyTimeSpecified marks field 5 as present even when the value
                        // read is 0. Without it, a zero sent on the wire could not be told apart
                        // from an absent field.
                        instance.OccupyTimeSpecified = true;
                        break;
                    default:
                        if(instance == null) { global::proto.UnionOccupationData x = new global::proto.UnionOccupationData(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
                        // Field numbers with no case here, such as 6, are stored on the instance
                        // as extension data instead of being dropped.
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // An empty message with no fields still returns a new, noted instance.
            if(instance == null) { global::proto.UnionOccupationData x = new global::proto.UnionOccupationData(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
            return instance;
        }

        /// <summary>
        /// Accepts only exact WizardAttr instances and rejects subclasses through
        /// ThrowUnexpectedSubtype. Each of the eleven fields is written unconditionally, zeros
        /// included, because there is no presence check.
        /// </summary>
        private static void Write(global::proto.WizardAttr instance, global::ProtoBuf.ProtoWriter dest) {
            if(instance.GetType() != typeof(global::proto.WizardAttr)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.WizardAttr), instance.GetType());
            // Only LogicID, field 1, is a varint. Fields 2 to 11 are floats written as Fixed32.
            // Read below expects these exact wire types, so changing one here needs the same
            // change there.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.LogicID, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(instance.WizardActInterval, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(instance.WizardActRange, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(instance.WizardAttackMin, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(instance.WizardAttackMax, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(instance.WizardCureHPMin, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(instance.WizardCureHPMax, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(instance.SkyfireDestroyMin, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(instance.SkyfireDestroyMax, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(instance.SkyfireDestroyRange, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(instance.SkyfireInterval, dest);
            // Extension data that Read gathered from unknown fields is written back after field
            // 11.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Has the same lazy-creation and merge behaviour as the UnionOccupationData reader. No
        /// presence flags are set, so after reading, a float field that was sent as 0 looks the
        /// same as one that was never sent.
        /// </summary>
        private static global::proto.WizardAttr Read(global::proto.WizardAttr instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if(instance == null) { global::proto.WizardAttr x = new global::proto.WizardAttr(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
                        int num1;
                        instance.LogicID = num1 = source.ReadInt32();
                        break;
                    case 2:
                        if(instance == null) { global::proto.WizardAttr x = new global::proto.WizardAttr(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
                        float num2;
                        // num2 is a scratch float reused by cases 2 to 11. The chained assignment
                        // stores the value read into both the property and num2.
                        instance.WizardActInterval = num2 = source.ReadSingle();
                        break;
                    case 3:
                        if(instance == null) { global::proto.WizardAttr x = new global::proto.WizardAttr(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
                        instance.WizardActRange = num2 = source.ReadSingle();
                        break;
                    case 4:
                        if(instance == null) { global::proto.WizardAttr x = new global::proto.WizardAttr(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
                        instance.WizardAttackMin = num2 = source.ReadSingle();
                        break;
                    case 5:
                        if(instance == null) { global::proto.WizardAttr x = new global::proto.WizardAttr(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
                        instance.WizardAttackMax = num2 = source.ReadSingle();
                        break;
                    case 6:
                        if(instance == null) { global::proto.WizardAttr x = new global::proto.WizardAttr(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
                        instance.WizardCureHPMin = num2 = source.ReadSingle();
                        break;
                    case 7:
                        if(instance == null) { global::proto.WizardAttr x = new global::proto.WizardAttr(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
                        instance.WizardCureHPMax = num2 = source.ReadSingle();
                        break;
                    case 8:
                        if(instance == null) { global::proto.WizardAttr x = new global::proto.WizardAttr(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
                        instance.SkyfireDestroyMin = num2 = source.ReadSingle();
                        break;
                    case 9:
                        if(instance == null) { global::proto.WizardAttr x = new global::proto.WizardAttr(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
                        instance.SkyfireDestroyMax = num2 = source.ReadSingle();
                        break;
                    case 10:
                        if(instance == null) { global::proto.WizardAttr x = new global::proto.WizardAttr(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
                        instance.SkyfireDestroyRange = num2 = source.ReadSingle();
                        break;
                    case 11:
                        if(instance == null) { global::proto.WizardAttr x = new global::proto.WizardAttr(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
                        instance.SkyfireInterval = num2 = source.ReadSingle();
                        break;
                    default:
                        if(instance == null) { global::proto.WizardAttr x = new global::proto.WizardAttr(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
                        // Unrecognised field numbers, for example 12, are kept as extension data
                        // so that Write can emit them again.
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // Input with no fields still produces a registered WizardAttr rather than null.
            if(instance == null) { global::proto.WizardAttr x = new global::proto.WizardAttr(); global::ProtoBuf.ProtoReader.NoteObject(x, source); instance = x; }
            return instance;
        }

        /// <summary>
        /// Looks the type up in knownTypes and returns its integer key. A type not in the
        /// dictionary gives -1, the value that marks a type this model does not know.
        /// </summary>
        protected override int GetKeyImpl(global::System.Type type) {
            int key;
            if (knownTypes.TryGetValue(type, out key)) return key; else return -1;
        }

    }
}
