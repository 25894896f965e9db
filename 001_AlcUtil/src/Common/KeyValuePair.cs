/*
 * Small mutable holders that pair one to three keys with a text Value. Each returns Value from
 * ToString, so a list or combo box that draws items through ToString shows the text while the keys
 * stay with the selected item. Equality is by reference, since none of them override Equals or
 * GetHashCode.
 */
namespace AlcUtil.Common {
    public class KeyValuePair {
        public KeyValuePair(int _key,string _val) {
            this.Key = _key;
            this.Value = _val;
        }
        public virtual int Key { get; set; }
        public virtual string Value { get; set; }
        public override string ToString() {
            // Returns null when Value is null.
            return this.Value;
        }
    }

    public class KeyValueTorio {
        public KeyValueTorio(int _key1, int _key2, string _val) {
            this.Key1 = _key1;
            this.Key2 = _key2;
            this.Value = _val;
        }
        public virtual int Key1 { get; set; }
        public virtual int Key2 { get; set; }
        public virtual string Value { get; set; }
        public override string ToString() {
            return this.Value;
        }
    }
    public class KeyValueQuartet {
        public KeyValueQuartet(int _key1, int _key2, int _key3,string _val) {
            this.Key1 = _key1;
            this.Key2 = _key2;
            this.Key3 = _key3;
            this.Value = _val;
        }
        public virtual int Key1 { get; set; }
        public virtual int Key2 { get; set; }
        public virtual int Key3 { get; set; }
        public virtual string Value { get; set; }
        public override string ToString() {
            return this.Value;
        }
    }
    public class KeyValueISSS {
        /// <summary>
        /// The first key is an integer and the other two keys are strings, unlike the all-integer
        /// types above.
        /// </summary>
        public KeyValueISSS(int _key1, string _key2, string _key3, string _val) {
            this.Key1 = _key1;
            this.Key2 = _key2;
            this.Key3 = _key3;
            this.Value = _val;
        }
        public virtual int Key1 { get; set; }
        public virtual string Key2 { get; set; }
        public virtual string Key3 { get; set; }
        public virtual string Value { get; set; }
        public override string ToString() {
            return this.Value;
        }
    }

}
