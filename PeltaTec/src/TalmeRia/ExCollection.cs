/*
 * Keeps an ordered list of key/value items that can be read by position or by string key. A
 * private dictionary maps each non-empty key to the item's current position, and the Collection<T>
 * insert, set, remove and clear overrides update it as items move, so keyed reads, Contains,
 * GetIndex and Remove(string) look the position up instead of scanning. Items with an empty key
 * keep their place in the order but are never put in the map, so only their position reaches them.
 * Helper methods fill the collection from other objects by reflection, merge nested collections,
 * deep-copy values with RealCopy and return values converted through System.Convert.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;

namespace TalmeRia
{
    public class ExCollection : Collection<ExCollectionItem>
    {
        /// <summary>
        /// Key-to-position map for items with a non-empty key; positions must be shifted whenever
        /// an earlier item is inserted or removed. When several items share a key, the entry holds
        /// only one of their positions, the one written last.
        /// </summary>
        private Dictionary<string, int> KeyDictionary;

        public ExCollection()
        {
            KeyDictionary = new Dictionary<string, int>();
        }
        /// <summary>
        /// DictionarySize only presizes the key map; the list itself starts empty.
        /// </summary>
        public ExCollection(int DictionarySize)
        {
            KeyDictionary = new Dictionary<string, int>(DictionarySize);
        }
        
        /// <summary>
        /// Runs for every insert made through Collection&lt;T&gt;, including Add, which inserts at
        /// Count.
        /// </summary>
        protected override void InsertItem(int index, ExCollectionItem newItem)
        {
            // Within this method an out-of-range position is pulled back into 0..Count, so -3
            // inserts at the front and Count+5 appends.
            if (index < 0) { index = 0; }
            if (index > this.Count) { index = this.Count; }

            base.InsertItem(index, newItem);

            // Insertion shifts every later item up by one, so each keyed item from index onward is
            // re-recorded at its new position; inserting at 1 into [a, b, c] records the new key
            // at 1, b at 2 and c at 3.
            for (int i = index; i < this.Count; i++) {
                ExCollectionItem exci = base[i];
                if (!string.IsNullOrEmpty(exci.Key)) {
                    KeyDictionary[exci.Key] = i;
                }
            }
        }
        /// <summary>
        /// Replaces the item in place; other items keep their positions, so only the old and new
        /// keys need updating.
        /// </summary>
        protected override void SetItem(int index, ExCollectionItem newItem)
        {
            // The outgoing key has to be read before base.SetItem overwrites the slot.
            string keyOld = base[index].Key;

            base.SetItem(index, newItem);

            // Removing the old key before writing the new one keeps the entry when both keys are
            // the same; in the opposite order that key would vanish from the map.
            if (!string.IsNullOrEmpty(keyOld)) {
                this.KeyDictionary.Remove(keyOld);
            }
            if (!string.IsNullOrEmpty(newItem.Key)) {
                this.KeyDictionary[newItem.Key] = index;
            }
        }
        protected override void RemoveItem(int index)
        {
            // The key is read first because after base.RemoveItem the slot holds the next item.
            string key = base[index].Key;
            base.RemoveItem(index);
            if (!string.IsNullOrEmpty(key)) {
                this.KeyDictionary.Remove(key);
            }

            // Every later item moved down by one, so keyed items from index onward are
            // re-recorded; removing position 0 from [a, b, c] maps b to 0 and c to 1.
            for (int i = index; i < this.Count; i++) {
                ExCollectionItem exci = base[i];
                if (!string.IsNullOrEmpty(exci.Key)) {
                    KeyDictionary[exci.Key] = i;
                }
            }
        }
        /// <summary>
        /// Clears the map together with the list so no key is left pointing at a position that no
        /// longer exists.
        /// </summary>
        protected override void ClearItems()
        {
            base.ClearItems();
            this.KeyDictionary.Clear();
        }
        /// <summary>
        /// Appends through InsertItem, so a non-empty Key is findable right away.
        /// </summary>
        public void Add(string Key, object Value)
        {
            base.Add(new ExCollectionItem(Key, Value));
        }
        /// <summary>
        /// Stores the value under an empty key, so it is reachable only by position.
        /// </summary>
        public void Add(object Value)
        {
            base.Add(new ExCollectionItem("", Value));
        }

        /// <summary>
        /// Both Insert overloads go through Collection&lt;T&gt;.Insert and then InsertItem, which
        /// renumbers the keys after the insertion point.
        /// </summary>
        public void Insert(int index, string Key, object Value)
        {
            base.Insert(index, new ExCollectionItem(Key, Value));
        }
        public void Insert(int index, object Value)
        {
            base.Insert(index, new ExCollectionItem("", Value));
        }

        /// <summary>
        /// Goes through the SetItem override, which swaps the old key for Key in the map.
        /// </summary>
        public void Set(int index, string Key, object Value)
        {
            this.SetItem(index, new ExCollectionItem(Key, Value));
        }
        public void Set(int index, object Value)
        {
            base.SetItem(index, new ExCollectionItem("", Value));
        }

        /// <summary>
        /// Behaves the same as the three-argument Set.
        /// </summary>
        public void SetPage(int index, string Key, object Value)
        {//テスト用
            this.SetItem(index, new ExCollectionItem(Key, Value));
        }
        
        /// <summary>
        /// Removes through RemoveAt, so RemoveItem renumbers the keys behind the removed item.
        /// </summary>
        public void Remove(int index)
        {
            this.RemoveAt(index);
        }
        /// <summary>
        /// An unknown key leaves the collection unchanged.
        /// </summary>
        public void Remove(string Key)
        {
            int idx = -1;
            if (KeyDictionary.TryGetValue(Key, out idx)) {
                this.RemoveAt(idx);
            }
        }

        /// <summary>
        /// Hides the base indexer so callers get the stored Value rather than the ExCollectionItem;
        /// the setter changes that item's Value in place, leaving its key and the map untouched.
        /// </summary>
        public new object this[int index]
        {
            get { return base[index].Value; }
            set { base[index].Value = value; }
        }
        /// <summary>
        /// Reading a key that is not present returns null, the same as a stored null, so Contains
        /// is the way to tell them apart. Writing to an unknown key appends a new item with that
        /// key at the end; writing to a known key only replaces its Value.
        /// </summary>
        public new object this[string key]
        {
            get {
                int idx = -1;
                if (KeyDictionary.TryGetValue(key, out idx)) {
                    return base[idx].Value;
                }
                return null;
            }
            set {
                int idx = -1;
                if (KeyDictionary.TryGetValue(key, out idx)) {
                    base[idx].Value = value;
                    return;
                }

                Add(key, value);
                return;
            }
        }

        /// <summary>
        /// Rebuilds the item at index with the same Value and the new key through Set, so the map
        /// drops the old key and records newKey at the same position.
        /// </summary>
        public void ChangeKey(int index, string newKey)
        {
            this.Set(index, newKey, base[index].Value);
        }
        /// <summary>
        /// Does nothing when oldKey is not present.
        /// </summary>
        public void ChangeKey(string oldKey, string newKey)
        {
            int idx = -1;
            if (KeyDictionary.TryGetValue(oldKey, out idx)) {
                ExCollectionItem exci = base[idx];
                this.Set(idx, newKey, exci.Value);
            }
        }

        //プロパティではなくメソッドとして実装している物の定義
        public bool Contains(string Key)
        {
            // Empty keys are never put in the map, so they are answered without a lookup; this
            // also keeps a null key away from Dictionary.ContainsKey, which throws on null.
            if (string.IsNullOrEmpty(Key)) {
                return false;
            }
            return KeyDictionary.ContainsKey(Key);
        }

        /// <summary>
        /// Returns -1 for a null, empty or unknown key; TryGetValue writes 0 on a miss, so a
        /// miss is set back to -1.
        /// </summary>
        public int GetIndex(string Key)
        {
            int index = -1;
            if (!string.IsNullOrEmpty(Key) && !this.KeyDictionary.TryGetValue(Key, out index)) {
                index = -1;
            }
            return index;
        }
        
        /// <summary>
        /// Same result as GetIndex.
        /// </summary>
        public int GetOrdinal(string Key)
        {
            return GetIndex(Key);
        }

        /// <summary>
        /// Items added without a key return an empty string.
        /// </summary>
        public string GetKey(int index)
        {
            return base[index].Key;
        }
        /// <summary>
        /// Same as GetKey.
        /// </summary>
        public string GetName(int index)
        {
            return base[index].Key;
        }

        /// <summary>
        /// Copies keys in order into the caller's array, stopping at whichever is shorter, and
        /// returns how many were written; with a 2-slot array and 5 items, slots 0 and 1 receive
        /// the first two keys and 2 is returned.
        /// </summary>
        public int GetKeys(string[] keys) {
            int cnt = System.Math.Min(keys.Length, this.Count);
            for (int i = 0; i < cnt; i++) {
                keys[i] = base[i].Key;
            }
            return cnt;
        }
        /// <summary>
        /// Works like GetKeys but copies the stored values.
        /// </summary>
        public int GetValues(object[] values) {
            int cnt = System.Math.Min(values.Length, this.Count);
            for (int i = 0; i<cnt; i++) {
                values[i] = base[i].Value;
            }
            return cnt;
        }
        /// <summary>
        /// Same as GetValues.
        /// </summary>
        public int GetObjects(object[] values)
        {
            return GetValues(values);
        }

        public int FieldCount
        {
            get {
                return Count;
            }
        }

        /// <summary>
        /// Returns the runtime type of the stored value, so the value must be non-null for GetType
        /// to be called on it.
        /// </summary>
        public System.Type GetFieldType(int index)
        {
            return this[index].GetType();
        }
        public System.Type GeObjectType(int index)
        {
            return this[index].GetType();
        }
        /// <summary>
        /// An unknown key also yields null here, so the key must be present with a non-null value.
        /// </summary>
        public System.Type GetFieldType(string key)
        {
            return this[key].GetType();
        }
        public System.Type GeObjectType(string key)
        {
            return this[key].GetType();
        }

        
        public void AnalyzedAdd(object s)
        {
            AnalyzedAdd(s, "");
        }
        /// <summary>
        /// Flattens s into this collection: scalars are appended without a key, enumerables are
        /// walked element by element with the same prefix, and any other object becomes one keyed
        /// entry built from its properties.
        /// </summary>
        public void AnalyzedAdd(object s, string additionalkeystr)
        {
            // A null input still takes one slot, stored with an empty key.
            if (s == null) {
                Add((object)null);
                return;
            }
            if(s.GetType().IsValueType){
                Add(s);
                return;
            }
            // Strings are caught here before the IEnumerable test below, which would otherwise
            // split them into single characters.
            if (s.GetType().Name == "String") {
                Add(s);
                return;
            }

            PropertyInfo pi;
            // Nested enumerables are walked recursively, so a list of lists ends up as one flat
            // run of entries.
            if (s.GetType().GetInterface("IEnumerable") != null) {
                IEnumerable list = (IEnumerable)s;
                foreach (object o in list) {
                    AnalyzedAdd(o, additionalkeystr);
                }
            } else {
                string keystr;
                // The key comes from a Key property first, then Name, else empty; the property
                // value is cast to string.
                if ((pi = s.GetType().GetProperty("Key"))!=null) {
                    keystr = (string)pi.GetValue(s, null);
                } else if ((pi = s.GetType().GetProperty("Name"))!=null) {
                    keystr = (string)pi.GetValue(s, null);
                } else {
                    keystr = "";
                }
                object val;
                // The value comes from a Value property first, then Text, else the object itself.
                if ((pi = s.GetType().GetProperty("Value"))!=null) {
                    val = pi.GetValue(s, null);
                } else if ((pi = s.GetType().GetProperty("Text"))!=null) {
                    val = pi.GetValue(s, null);
                } else {
                    val = s;
                }
                // With prefix "p." and an object whose Name is "a" and Text is "x", the new entry
                // has key "p.a" and value "x".
                Add(additionalkeystr + keystr, RealCopy(val));
            }
        }
        
        
        public void AddRange(object s)
        {
            AddRange(s,"");
        }
        /// <summary>
        /// Appends the contents of s: keyed sources keep their keys with additionalkeystr in front
        /// and values copied by RealCopy, scalars and null go in as single unkeyed items, and a
        /// reference object that is none of the handled kinds adds nothing.
        /// </summary>
        public void AddRange(object s, string additionalkeystr)
        {
            if (s == null) {
                Add((object)null);
                return;
            }
            if (s.GetType().IsValueType) {
                Add(s);
                return;
            }
            if (s.GetType().Name == "String") {
                Add(s);
                return;
            }

            // The ExCollection and IDictionary tests come before the IEnumerable test because both
            // are also enumerable and would lose their keys there.
            if (s.GetType().Name == "ExCollection") {
                ExCollection list = (ExCollection)s;
                foreach (ExCollectionItem exci in list) {
                    Add(additionalkeystr + exci.Key, RealCopy(exci.Value));
                }
            } else if (s.GetType().GetInterface("IDictionary") != null) {
                System.Collections.IDictionary list = (System.Collections.IDictionary)s;
                foreach (System.Collections.DictionaryEntry d in list) {
                    Add(additionalkeystr + d.Key.ToString(), RealCopy(d.Value));
                }
            } else if (s.GetType().GetInterface("IEnumerable") != null) {
                System.Collections.IEnumerable list = (System.Collections.IEnumerable)s;
                foreach (object o in list) {
                    Add(RealCopy(o));
                }
            }
        }
        
        /// <summary>
        /// Writes the entries of s into this collection by key: existing keys get the new value,
        /// missing keys are appended, and nested ExCollection values are merged level by level
        /// instead of replaced. Sources other than ExCollection and IDictionary, including null,
        /// change nothing.
        /// </summary>
        public void Merge(object s)
        {
            if (s == null) {
                return;
            }

            if (s.GetType().Name == "ExCollection") {
                ExCollection list = (ExCollection)s;
                foreach (ExCollectionItem exci in list) {
                    // A null value in the source is copied over as a plain value.
                    if (exci.Value != null && exci.Value.GetType().Name == "ExCollection") {
                        // Reusing the nested collection already stored under the same key keeps
                        // its keys that the source lacks; merging {a:1} into an existing {a:0,
                        // b:2} gives {a:1, b:2}.
                        object olds = this[exci.Key];
                        ExCollection addcol;
                        if (olds != null && olds.GetType().Name == "ExCollection") {
                            addcol = (ExCollection)olds;
                        } else {
                            // When nothing usable is stored under the key, a new collection
                            // receives the merge, presized to the outer source's count.
                            addcol = new ExCollection(list.Count);
                        }
                        addcol.Merge(exci.Value);
                        this[exci.Key] = addcol;
                    } else {
                        // An empty key is never found in the map, so each such source item is
                        // appended rather than overwriting one.
                        this[exci.Key] = RealCopy(exci.Value);
                    }
                }
            } else if (s.GetType().GetInterface("IDictionary") != null) {
                System.Collections.IDictionary list = (System.Collections.IDictionary)s;
                foreach (System.Collections.DictionaryEntry d in list) {
                    // Dictionary keys become strings through ToString before the keyed write.
                    this[d.Key.ToString()] = RealCopy(d.Value);
                }
            }
        }


        /// <summary>
        /// Returns a deep copy made by RealCopy; the copy's map starts at default capacity.
        /// </summary>
        public ExCollection Copy()
        {
            return (ExCollection)RealCopy(this);
        }
        /// <summary>
        /// Builds a deep copy of s: value types and strings are returned as they are, ExCollection,
        /// ArrayList and StringCollection are rebuilt with each element copied recursively, and
        /// other objects are copied by a public method named Clone when one exists, otherwise the
        /// same reference is returned.
        /// </summary>
        public static object RealCopy(object s)
        {
            if (s == null) {
                return null;
            }

            object d;
            if (s.GetType().IsValueType) {
                d = s;
            } else if (s.GetType().Name == "String") {
                d = s;
            } else if (s.GetType().Name == "ExCollection") {
                ExCollection src = (ExCollection)s;
                // Keys are kept and each value copied recursively, so nested collections are
                // duplicated at every level.
                d = new ExCollection();
                ExCollection tar = (ExCollection)d;
                foreach (ExCollectionItem exci in src) {
                    tar.Add(exci.Key, RealCopy(exci.Value));
                }
            } else if (s.GetType().Name == "ArrayList") {
                System.Collections.ArrayList src = (System.Collections.ArrayList)s;
                d = new System.Collections.ArrayList();
                System.Collections.ArrayList tar = (System.Collections.ArrayList)d;
                foreach (object o in src) {
                    tar.Add(RealCopy(o));
                }
            } else if (s.GetType().Name == "StringCollection") {
                System.Collections.Specialized.StringCollection src = (System.Collections.Specialized.StringCollection)s;
                d = new System.Collections.Specialized.StringCollection();
                System.Collections.Specialized.StringCollection tar = (System.Collections.Specialized.StringCollection)d;
                foreach (string str in src) {
                    tar.Add((string)RealCopy(str));
                }
            } else {
                MethodInfo cloneMethod;
                // Clone is found by name through reflection and invoked with no arguments; arrays
                // take this path too, so an array copy starts as a clone of the source.
                if ((cloneMethod = s.GetType().GetMethod("Clone")) != null) {
                    d = cloneMethod.Invoke(s, null);
                } else {
                    d = s;
                }
            }

            // Array.Clone copies element references only, so each element is replaced by its own
            // RealCopy; an object[] holding an ArrayList ends up holding a new ArrayList.
            if (s.GetType().IsArray) {
                System.Array sa = (System.Array)s;
                System.Array da = (System.Array)d;
                for (long i = 0; i < sa.Length; i++) {
                    da.SetValue(RealCopy(sa.GetValue(i)), i);
                }
            }

            return d;
        }
        public void ValueCopyTo(System.Array arr)
        {
            ValueCopyTo(arr, 0);
        }
        /// <summary>
        /// Writes values in order starting at arr[offset] and stops at the end of arr; with 5
        /// items, a 4-slot array and offset 2, items 0 and 1 land in slots 2 and 3.
        /// </summary>
        public void ValueCopyTo(System.Array arr, int offset)
        {
            for (int i = 0; i < this.Count; i++) {
                if (arr.Length <= i + offset) {
                    break;
                }
                arr.SetValue(this[i], i + offset);
            }
        }

        /// <summary>
        /// Same as the indexers.
        /// </summary>
        public object GetObject(int index)
        {
            return this[index];
        }
        public object GetObject(string key)
        {
            return this[key];
        }
        /// <summary>
        /// These readers pass the stored value to System.Convert: a null value, including the null
        /// an unknown key returns, gives the type's default such as false or 0, strings are parsed
        /// with the current culture, and a value that cannot convert makes Convert throw.
        /// </summary>
        public bool GetBoolean(int index)
        {
            return System.Convert.ToBoolean(this[index]);
        }
        public bool GetBoolean(string key)
        {
            return System.Convert.ToBoolean(this[key]);
        }
        public byte GetByte(int index)
        {
            return System.Convert.ToByte(this[index]);
        }
        public byte GetByte(string key)
        {
            return System.Convert.ToByte(this[key]);
        }
        public char GetChar(int index)
        {
            return System.Convert.ToChar(this[index]);
        }
        public char GetChar(string key)
        {
            return System.Convert.ToChar(this[key]);
        }
        public System.DateTime GetDateTime(int index)
        {
            return System.Convert.ToDateTime(this[index]);
        }
        public System.DateTime GetDateTime(string key)
        {
            return System.Convert.ToDateTime(this[key]);
        }
        public decimal GetDecimal(int index)
        {
            return System.Convert.ToDecimal(this[index]);
        }
        public decimal GetDecimal(string key)
        {
            return System.Convert.ToDecimal(this[key]);
        }
        public double GetDouble(int index)
        {
            return System.Convert.ToDouble(this[index]);
        }
        public double GetDouble(string key)
        {
            return System.Convert.ToDouble(this[key]);
        }
        public float GetFloat(int index)
        {
            return System.Convert.ToSingle(this[index]);
        }
        public float GetFloat(string key)
        {
            return System.Convert.ToSingle(this[key]);
        }
        /// <summary>
        /// Same as GetFloat.
        /// </summary>
        public float GetSingle(int index)
        {
            return System.Convert.ToSingle(this[index]);
        }
        public float GetSingle(string key)
        {
            return System.Convert.ToSingle(this[key]);
        }
        public short GetShort(int index)
        {
            return System.Convert.ToInt16(this[index]);
        }
        public short GetShort(string key)
        {
            return System.Convert.ToInt16(this[key]);
        }
        /// <summary>
        /// Same as GetShort.
        /// </summary>
        public short GetInt16(int index)
        {
            return System.Convert.ToInt16(this[index]);
        }
        public short GetInt16(string key)
        {
            return System.Convert.ToInt16(this[key]);
        }
        public int GetInteger(int index)
        {
            return System.Convert.ToInt32(this[index]);
        }
        public int GetInteger(string key)
        {
            return System.Convert.ToInt32(this[key]);
        }
        /// <summary>
        /// Same as GetInteger.
        /// </summary>
        public int GetInt32(int index)
        {
            return System.Convert.ToInt32(this[index]);
        }
        public int GetInt32(string key)
        {
            return System.Convert.ToInt32(this[key]);
        }
        public long GetLong(int index)
        {
            return System.Convert.ToInt64(this[index]);
        }
        public long GetLong(string key)
        {
            return System.Convert.ToInt64(this[key]);
        }
        /// <summary>
        /// Same as GetLong.
        /// </summary>
        public long GetInt64(int index)
        {
            return System.Convert.ToInt64(this[index]);
        }
        public long GetInt64(string key)
        {
            return System.Convert.ToInt64(this[key]);
        }
        public sbyte GetSByte(int index)
        {
            return System.Convert.ToSByte(this[index]);
        }
        public sbyte GetSByte(string key)
        {
            return System.Convert.ToSByte(this[key]);
        }
        /// <summary>
        /// A null value, or an unknown key, gives an empty string rather than null.
        /// </summary>
        public string GetString(int index)
        {
            return System.Convert.ToString(this[index]);
        }
        public string GetString(string key)
        {
            return System.Convert.ToString(this[key]);
        }
        public ushort GetUShort(int index)
        {
            return System.Convert.ToUInt16(this[index]);
        }
        public ushort GetUShort(string key)
        {
            return System.Convert.ToUInt16(this[key]);
        }
        /// <summary>
        /// Same as GetUShort.
        /// </summary>
        public ushort GetUInt16(int index)
        {
            return System.Convert.ToUInt16(this[index]);
        }
        public ushort GetUInt16(string key)
        {
            return System.Convert.ToUInt16(this[key]);
        }
        public uint GetUInteger(int index)
        {
            return System.Convert.ToUInt32(this[index]);
        }
        public uint GetUInteger(string key)
        {
            return System.Convert.ToUInt32(this[key]);
        }
        /// <summary>
        /// Same as GetUInteger.
        /// </summary>
        public uint GetUInt32(int index)
        {
            return System.Convert.ToUInt32(this[index]);
        }
        public uint GetUInt32(string key)
        {
            return System.Convert.ToUInt32(this[key]);
        }
        public ulong GetULong(int index)
        {
            return System.Convert.ToUInt64(this[index]);
        }
        public ulong GetULong(string key)
        {
            return System.Convert.ToUInt64(this[key]);
        }
        /// <summary>
        /// Same as GetULong.
        /// </summary>
        public ulong GetUInt64(int index)
        {
            return System.Convert.ToUInt64(this[index]);
        }
        public ulong GetUInt64(string key)
        {
            return System.Convert.ToUInt64(this[key]);
        }

    }
}
