/*
 * Reads an INI-style text file into nested ExCollections, lets callers read and write values by
 * section and key, and writes the structure back out. Init must run first, since it creates
 * colSection and resolves the file name Save later uses. Section names map to IniDataItems whose
 * Data is an ExCollection of entries, each entry an IniDataItem holding the value string and its
 * trailing comment; lines without a key stay as unkeyed entries so blank and comment lines are
 * written back in order. SetData marks the data Edited when a value changes, and the finalizer
 * saves edited data when AutoSave is on.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Reflection;

namespace TalmeRia
{
    /// <summary>
    /// Pairs a stored object with the comment text read beside it; Data is a section's entry
    /// collection at the top level and a value string inside a section.
    /// </summary>
    public class IniDataItem
    {
        public object Data;
        public string Comment;

        public IniDataItem(object Data, string Comment)
        {
            this.Data = Data;
            this.Comment = Comment;
        }

        /// <summary>
        /// Data "1" with Comment " ;x" formats as "1"," ;x", each part in double quotes.
        /// </summary>
        public override string ToString()
        {
            return string.Format("\"{0}\",\"{1}\"", Data, Comment);
        }
    }

    public class IniData
    {
        /// <summary>
        /// Section name to IniDataItem; lines before the first header live in a section stored
        /// under an empty key at position 0.
        /// </summary>
        public ExCollection colSection;
        public string iniFileName;
        /// <summary>
        /// Separator between key and value, set by Init.
        /// </summary>
        public string equalStr;
        public bool AutoSave;
        /// <summary>
        /// Set by SetData when a value is added or changed; Init and the file overload of Merge
        /// clear it.
        /// </summary>
        public bool Edited;
        public string ExecutablePath;
        public string ExecutableFolder;

        public IniData()
        {
            AutoSave = false;
        }
        public IniData(bool AutoSave)
        {
            this.AutoSave = AutoSave;
        }

        /// <summary>
        /// At finalization, edited data is saved back to iniFileName when AutoSave is on.
        /// </summary>
        ~IniData()
        {
            if (AutoSave && Edited) {
                this.Save();
            }
        }

        public bool Init(string fname)
        {
            return Init("", fname, "=");
        }
        public bool Init(string defpath, string fname)
        {
            return Init(defpath, fname, "=");
        }
        /// <summary>
        /// Resets the state, resolves the path, then parses the file; returns true only when the
        /// whole file was read. When the file cannot be opened it returns false with an empty
        /// section list that SetData and Save can still use.
        /// </summary>
        public bool Init(string defpath, string fname, string equStr)
        {
            bool ret = false;
            colSection = new ExCollection();
            equalStr = equStr;
            Edited = false;

            Assembly myAssembly = System.Reflection.Assembly.GetEntryAssembly();
            ExecutablePath = myAssembly.Location;
            ExecutableFolder = Path.GetDirectoryName(ExecutablePath);

            // An empty name picks a file named after the executable in a fixed folder under the
            // user's Personal folder, and "Local" picks a fixed local.ini there.
            if (fname == "") {
                fname = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Sylalix Inc\\PeltaTec\\" + Path.GetFileNameWithoutExtension(ExecutablePath) + ".ini";
            } else if (fname == "Local") {
                fname = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Sylalix Inc\\PeltaTec\\local\\local.ini";
            }

            // A relative name is resolved against defpath, or the executable's folder when defpath
            // is empty, then normalized by GetFullPath.
            if (!System.IO.Path.IsPathRooted(fname)) {
                if (defpath.Length == 0) {
                    defpath = System.IO.Path.GetDirectoryName(ExecutablePath);
                }
                fname = System.IO.Path.Combine(defpath, fname);
                fname = System.IO.Path.GetFullPath(fname);
            }
            iniFileName = fname;

            try {
                StreamReader sr = new StreamReader(fname, Encoding.GetEncoding("shift_jis"));
                string bkSecName = "";
                string s = "";
                string comment = "";
                string s2 = "";
                string comment2 = "";
                string st1;
                // Each pass of the outer loop fills one section, until ReadLine returns null.
                do {
                    int index;
                    ExCollection secc = new ExCollection();
                    // The first pass has no header yet, so lines before any [section] go into an
                    // unnamed section added without a key; on later passes comment holds the
                    // trailing comment of the header that ended the previous pass.
                    if (bkSecName == "") {
                        colSection.Add(new IniDataItem(secc, comment));
                    } else if (colSection.Contains(bkSecName)) {
                        IniDataItem idi = (IniDataItem)colSection[bkSecName];
                        secc = (ExCollection)idi.Data;
                        idi.Comment += comment;
                    } else {
                        secc = new ExCollection();
                        colSection.Add(bkSecName, new IniDataItem(secc, comment));
                    }

                    while (true) {
                        st1 = sr.ReadLine();
                        if (st1 == null) {
                            break;
                        }
                        // Lines are trimmed first, so indentation is dropped and a continuation
                        // marker " _" must end the trimmed line.
                        st1 = st1.Trim();

                        SplitComment(st1, out s, out comment);
                        // A pending continued line is placed before the current line's body, in
                        // that order.
                        s = s2 + s;
                        s2 = "";
                        comment = comment2 + comment;
                        comment2 = "";
                        // "[General] ;x" yields section "General"; when "]" is missing or sits at
                        // position 1, the name is cut at Length-1 instead.
                        if (s.StartsWith("[")) {
                            index = s.IndexOf("]");
                            if (index < 2) {
                                index = s.Length - 1;
                            }
                            bkSecName = s.Substring(1, index - 1);
                            break;
                        } else if (s.EndsWith(" _")) {
                            s2 = s + Environment.NewLine;
                            comment2 = comment + Environment.NewLine;
                        } else {
                            string keystr = "";
                            string valuestr = "";
                            // An empty body, as from a blank or comment-only line, is kept as an
                            // entry with empty key and value so Save writes the line back; lines
                            // without the separator also get an empty key and are reachable only
                            // by position.
                            if (s.Length > 0) {
                                SplitKey(s, out keystr, out valuestr);
                            }
                            secc.Add(keystr, new IniDataItem(valuestr, comment));
                        }
                    }
                }
                while (st1 != null);
                sr.Close();
                ret = true;
            } catch (FileNotFoundException) {
            } catch {
            }
            // Any exception ends parsing and returns false; sections read before it stay in
            // colSection.
            return ret;
        }

        /// <summary>
        /// Splits a trimmed line at its comment and returns the split position, or -1 when there is
        /// none. A ";" starts a comment only at the start of the line or after a space or tab, so
        /// "x=a;b" has no comment.
        /// </summary>
        public int SplitComment(string s, out string body, out string comment)
        {
            int index = s.IndexOf(";");
            if (index > 0) {
                index = s.IndexOf(" ;");
            }
            if (index == -1) {
                index = s.IndexOf("\t;");
            }

            if (index >= 0) {
                // Walks back over the spaces before ";" so the body ends at the last text
                // character and the comment keeps the spacing; "a = 1  ;note" gives body "a = 1"
                // and comment "  ;note". A ";" at position 0 skips the walk, leaving an empty
                // body.
                for (; index > 0; index--) {
                    char c = s[index];
                    if (!(c == ' ' || c == '\t')) {
                        index++;
                        break;
                    }
                }
                body = s.Substring(0, index);
                comment = s.Substring(index);
            } else {
                body = s;
                comment = "";
            }

            return index;
        }
        /// <summary>
        /// Splits at the first separator and trims both sides, so "a = b = c" gives key "a" and
        /// value "b = c"; with no separator the key is empty and the whole line is the value.
        /// </summary>
        public int SplitKey(string s, out string key, out string data)
        {
            int index = s.IndexOf(equalStr);
            if (index >= 0) {
                key = s.Substring(0, index).Trim();
                data = s.Substring(index + 1).Trim();
            } else {
                key = "";
                data = s.Trim();
            }

            return index;
        }

        public bool Save()
        {
            return Save("", iniFileName);
        }
        public bool Save(String defpath, String fname)
        {
            bool ret = false;

            // An empty name falls back to iniFileName; a relative one is resolved as in Init,
            // against the executable's folder by default.
            if (fname.Length > 0) {
                if (!System.IO.Path.IsPathRooted(fname)) {
                    if (defpath.Length == 0) {
                        defpath = ExecutableFolder;
                    }
                    fname = System.IO.Path.Combine(defpath, fname);
                    fname = System.IO.Path.GetFullPath(fname);
                }
            } else {
                fname = iniFileName;
            }

            try {
                // The file is overwritten as Shift JIS; any exception makes Save return false.
                StreamWriter sw = new StreamWriter(fname, false, Encoding.GetEncoding("shift-jis"));
                for (int i = 0; i < colSection.Count; i++) {
                    IniDataItem idi = (IniDataItem)colSection[i];
                    String sec = colSection.GetKey(i);
                    ExCollection secc = (ExCollection)idi.Data;
                    String comment = idi.Comment;

                    // The unnamed section has no header, and its entries come first because it
                    // sits at position 0.
                    if (sec != "") {
                        sw.WriteLine("[" + sec + "]" + comment);
                    }
                    for (int j = 0; j < secc.Count; j++) {
                        idi = (IniDataItem)secc[j];
                        String key = secc.GetKey(j);
                        String st = (String)idi.Data;
                        comment = idi.Comment;

                        // Each continued line is written with a leading tab, which Init trims away
                        // on the next read.
                        st = st.Replace(" _" + Environment.NewLine, " _" + Environment.NewLine + "\t");
                        // The comment stays on the same output line, so its held newlines become
                        // spaces.
                        comment = comment.Replace(" _" + Environment.NewLine, " ");

                        // Keyed entries are written as "key = value" with one space around the
                        // separator whatever the original spacing.
                        if (key != "") {
                            sw.WriteLine(key + " " + equalStr + " " + st + comment);
                        } else {
                            sw.WriteLine(st + comment);
                        }
                    }
                }
                sw.Close();
                ret = true;
            } catch {
            }
            return ret;
        }
        public bool Merge(String defpath, String fname)
        {
            IniData ini2 = new IniData();
            bool ret = ini2.Init(defpath, fname);
            if (ret) {
                Merge(ini2);
            }
            // Edited is cleared so the merged values alone do not count as edits.
            Edited = false;
            return ret;
        }
        /// <summary>
        /// Copies only named sections and entries with both a key and a value, through SetData;
        /// existing keys whose value differs get the new value and lose their comment.
        /// </summary>
        public void Merge(IniData socedata)
        {
            for (int i = 0; i < socedata.colSection.Count; i++) {
                IniDataItem idi = (IniDataItem)socedata.colSection[i];
                String sec = socedata.colSection.GetKey(i);
                ExCollection secc = (ExCollection)idi.Data;

                if (sec != "") {
                    for (int j = 0; j < secc.Count; j++) {
                        idi = (IniDataItem)secc[j];
                        String key = secc.GetKey(j);
                        String st = (String)idi.Data;
                        if (key != "" && st != "") {
                            SetData(sec, key, st);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the stored section itself, so changes made through it do not set Edited; null
        /// when the section is absent.
        /// </summary>
        public ExCollection GetSection(String Section)
        {
            if (colSection.Contains(Section)) {
                IniDataItem idi = (IniDataItem)colSection[Section];
                ExCollection secc = (ExCollection)idi.Data;
                return secc;
            } else {
                return null;
            }
        }

        /// <summary>
        /// Returns the raw value at position i, with any continuation markers still inside.
        /// </summary>
        public String GetSectionData(String Section, int i)
        {
            if (colSection.Contains(Section)) {
                IniDataItem idi = (IniDataItem)colSection[Section];
                ExCollection secc = (ExCollection)idi.Data;
                idi = (IniDataItem)secc[i];
                return (String)idi.Data;
            } else {
                return null;
            }
        }

        public String GetSectionKey(String Section, int i)
        {
            if (colSection.Contains(Section)) {
                IniDataItem idi = (IniDataItem)colSection[Section];
                ExCollection secc = (ExCollection)idi.Data;
                return secc.GetKey(i);
            } else {
                return null;
            }
        }

        public void RemoveSection(String Section)
        {
            colSection.Remove(Section);
        }

        public String GetData(String Section, String Key) { return GetData(Section, Key, ""); }
        public String GetData(String Section, String Key, object dflt) { return GetData(Section, Key, dflt, true); }
        /// <summary>
        /// Removes continuation markers, so "Hello _", newline, "World" reads back as "HelloWorld".
        /// A missing section or key throws into the catch, which returns the default text and, when
        /// automake is true, stores it through SetData so a later Save writes it out.
        /// </summary>
        public String GetData(String Section, String Key, object _dflt, bool automake)
        {
            String st = _dflt.ToString();
            try {
                if (!colSection.Contains(Section)) {
                    throw new Exception("iniData : no section");
                }
                IniDataItem idi = (IniDataItem)colSection[Section];
                ExCollection secc = (ExCollection)idi.Data;
                if (!secc.Contains(Key)) {
                    throw new Exception("iniData : no key");
                }
                idi = (IniDataItem)secc[Key];
                st = (String)idi.Data;
                st = st.Replace(" _" + Environment.NewLine, "");
            } catch (Exception) {
                if (automake) {
                    SetData(Section, Key, st);
                }
            }
            return st;
        }

        public int GetInteger(String Section, String Key) { return GetInteger(Section, Key, "", true); }
        public int GetInteger(String Section, String Key, object dflt) { return GetInteger(Section, Key, dflt, true); }
        /// <summary>
        /// int.TryParse uses the current culture; text that does not parse, such as "12.5", gives
        /// 0.
        /// </summary>
        public int GetInteger(String Section, String Key, object dflt, bool automake)
        {
            int d = 0;
            int.TryParse(GetData(Section, Key, dflt, automake), out d);
            return d;
        }

        public long GetLong(String Section, String Key) { return GetLong(Section, Key, "", true); }
        public long GetLong(String Section, String Key, Object dflt) { return GetLong(Section, Key, dflt, true); }
        public long GetLong(String Section, String Key, object dflt, bool automake)
        {
            long d = 0;
            long.TryParse(GetData(Section, Key, dflt, automake), out d);
            return d;
        }

        public double GetDouble(String Section, String Key) { return GetDouble(Section, Key, "", true); }
        public double GetDouble(String Section, String Key, object dflt) { return GetDouble(Section, Key, dflt, true); }
        /// <summary>
        /// Parsing is culture-invariant with NumberStyles.Number, so "1,234.5" gives 1234.5 while
        /// "1e3" fails and gives 0.
        /// </summary>
        public double GetDouble(String Section, String Key, object dflt, bool automake)
        {
            double d = 0.0;
            double.TryParse(GetData(Section, Key, dflt, automake),
                NumberStyles.Number, CultureInfo.InvariantCulture,
                out d);
            return d;
        }

        public bool GetBoolean(String Section, String Key) { return GetBoolean(Section, Key, "", true); }
        public bool GetBoolean(String Section, String Key, object dflt) { return GetBoolean(Section, Key, dflt, true); }
        /// <summary>
        /// bool.TryParse accepts "true" or "false" in any letter case; anything else, such as "1",
        /// gives false.
        /// </summary>
        public bool GetBoolean(String Section, String Key, object dflt, bool automake)
        {
            bool b = false;
            bool.TryParse(GetData(Section, Key, dflt, automake), out b);
            return b;
        }

        public String GetDataDQ(String Section, String Key) { return GetDataDQ(Section, Key, "", true); }
        public String GetDataDQ(String Section, String Key, object dflt) { return GetDataDQ(Section, Key, dflt, true); }
        /// <summary>
        /// Strips double quotes from the value: quoted parts are kept literally, a doubled quote
        /// inside quotes stands for one quote, and a line break outside quotes ends the result. For
        /// "a ""b"" c" the result is a "b" c.
        /// </summary>
        public String GetDataDQ(String Section, String Key, object dflt, bool automake)
        {
            String st = GetData(Section, Key, dflt, automake);
            String st2 = "";
            int stat = 0;
            int dqCount = 0;
            int i = 0;
            while (i < st.Length) {
                char c = st[i];
                i++;
                if (c == '\"') {
                    // stat is 0 outside quotes, 1 inside, 2 right after a quote met inside; a
                    // second quote in state 2 is an escaped quote, any other character means the
                    // quote closed the string.
                    switch (stat) {
                        case 0:
                        case 1:
                            stat++;
                            break;
                        case 2:
                            st2 += c;
                            stat = 1;
                            break;
                        default:
                            break;
                    }
                    dqCount++;
                } else {
                    if (stat == 2) {
                        stat = 0;
                    }
                    if (stat == 0 && (c == '\r' || c == '\n')) {
                        break;
                    }
                    st2 += c;
                }
            }
            // Values with no quotes at all are trimmed; quoted values keep their spaces.
            if (dqCount == 0) {
                st2 = st2.Trim();
            }
            return st2;
        }

        /// <summary>
        /// Stores the text of _data under Section and Key, creating the section when it is missing.
        /// </summary>
        public void SetData(String Section, String Key, object _data)
        {
            String st = _data.ToString();
            ExCollection secc;
            IniDataItem idi;
            bool needUpdate = false;
            if (!colSection.Contains(Section)) {
                secc = new ExCollection();
                colSection.Add(Section, new IniDataItem(secc, ""));
                needUpdate = true;
            } else {
                idi = (IniDataItem)colSection[Section];
                secc = (ExCollection)idi.Data;
                if (secc.Contains(Key)) {
                    idi = (IniDataItem)secc[Key];
                    // An unchanged value is left alone, so its comment survives and Edited is not
                    // set.
                    if (!idi.Data.Equals(st)) {
                        needUpdate = true;
                    }
                } else {
                    needUpdate = true;
                }
            }

            if (needUpdate) {
                // The keyed indexer appends a missing key or replaces the existing item, dropping
                // its old comment; an empty Key is never found, so each such call appends a new
                // keyless line.
                secc[Key] = new IniDataItem(st, "");
                Edited = true;
            }
        }

        /// <summary>
        /// A missing section or key is ignored.
        /// </summary>
        public void RemoveData(String Section, String Key)
        {
            if (!colSection.Contains(Section)) {
                return;
            }

            IniDataItem idi = (IniDataItem)colSection[Section];
            ExCollection secc = (ExCollection)idi.Data;
            secc.Remove(Key);
        }

    }
}
