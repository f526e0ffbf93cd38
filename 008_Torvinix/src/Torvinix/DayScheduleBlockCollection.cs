/*
 * Wraps a private ArrayList as a non-generic IList that holds only DayScheduleBlock entries; the
 * explicit IList members cast their argument and forward to the typed members. Insertion order
 * defines block numbers, since DayScheduleBlock reads entry 0 as block 1. Null and wrong-type
 * input is handled differently per member: some throw, some return -1 or false, and the setters
 * ignore it silently. Lookups use ArrayList equality, and DayScheduleBlock does not override
 * Equals, so only the same instance is found.
 */
using System;
using System.Collections;

namespace ElriTec{    
    public class DayScheduleBlockCollection : IList{
        private ArrayList arrList = new ArrayList();
        
        #region  INTERFACE COMPONENT

        /// <summary>
        /// arrList is a plain ArrayList created privately, so this property, IsFixedSize and
        /// IsSynchronized all report false.
        /// </summary>
        public bool IsReadOnly {
            get {return arrList.IsReadOnly;}
        }

        bool IList.IsReadOnly {
            get {return IsReadOnly;}
        }
        
        public DayScheduleBlock this[int index]{
            get {
                return (DayScheduleBlock)arrList[index];
            }
            // A null value leaves the slot unchanged and raises no error.
            set {
                if(value != null){
                    arrList[index] = value;
                }
            }
        }
        object IList.this[int index]{
            get{
                return (DayScheduleBlock)arrList[index];
            }
            set{
                if (value != null) {
                    // A non-null value of another type is also dropped silently.
                    DayScheduleBlock newDataRow = value as DayScheduleBlock;
                    if (newDataRow == null)
                        return;
                    arrList[index] = newDataRow;
                }
            }
        }

        void IList.RemoveAt(int index) {
            RemoveAt(index);
        }
        public void RemoveAt(int index){
                arrList.RemoveAt(index);
        }

        /// <summary>
        /// Typed Insert rejects null with ArgumentNullException, whereas typed Add returns -1 for
        /// null.
        /// </summary>
        public void Insert(int index, DayScheduleBlock value){
            if(value == null) {
                    throw new ArgumentNullException("value", "Collection does not accept null members");
            }
            arrList.Insert(index, value);
        }

        void IList.Remove(object value){
            if(value == null) {
				return;
			}

            DayScheduleBlock newValue = value as DayScheduleBlock;
            if (newValue == null){
                    return;
            }
            this.Remove(newValue);
        }
        public void Remove(DayScheduleBlock value){
            if(value == null) {
                return;
            }
            arrList.Remove(value);
        }

        bool IList.Contains(object value){
            if(value == null) {
				return false;
			}

            DayScheduleBlock newValue = value as DayScheduleBlock;
            if (newValue == null) {
                return false;
            }
            return this.Contains(newValue);
        }
        public bool Contains(DayScheduleBlock value){
            if(value == null) {
                return false;
            }
            return arrList.Contains(value);
        }

        void IList.Clear(){
            Clear();
        }
        public void Clear(){
            arrList.Clear();
        }
        
        int IList.IndexOf(object value)
        {
            if (value == null) {
				return -1;
			}

            DayScheduleBlock newValue = value as DayScheduleBlock;
            if (newValue == null) {
				return -1;
			}

            return this.IndexOf(newValue);
        }
        public int IndexOf(DayScheduleBlock value)
        {
            if (value == null) {
                return -1;
            }
            return arrList.IndexOf(value);
        }

        void IList.Insert(int index, object value) {
            if (value == null) {
				throw new ArgumentNullException("value", "Collection does not accept null members");
			}

            DayScheduleBlock newValue = value as DayScheduleBlock;
            if (newValue == null) {
				throw new ArgumentException("Collection member must be of type Person", "value");
			}

            this.Insert(index, newValue);
        }

        /// <summary>
        /// Null throws, but a wrong-type object returns -1 without being added, so callers must
        /// check the result.
        /// </summary>
        int IList.Add(object value)
        {
            if (value == null) {
                throw new ArgumentNullException("value", "You cannot add an object with null reference to the collection");
            }

            DayScheduleBlock newValue = value as DayScheduleBlock;
            if (newValue == null) {
                return -1;
            }

            return this.Add(newValue);
        }
        /// <summary>
        /// Returns the new index from ArrayList.Add, or -1 for null with nothing added.
        /// </summary>
        public int Add(DayScheduleBlock value)
        {
            if (value == null) {
                return -1;
            }
            return arrList.Add(value);
        }
        bool IList.IsFixedSize {
            get {
                return IsFixedSize;
            }
        }

        public bool IsFixedSize {
            get {
                return arrList.IsFixedSize;
            }
        }

		#endregion

        #region ICollection Members

        public bool IsSynchronized {
            get { return arrList.IsSynchronized; }
        }

        public int Count {
            get { return arrList.Count; }
        }

        /// <summary>
        /// Forwards straight to the inner list, so the target array must be able to hold
        /// DayScheduleBlock references.
        /// </summary>
        public void CopyTo(Array array, int index) {
            arrList.CopyTo(array, index);
        }

        /// <summary>
        /// Returns the collection itself rather than the inner list, so callers that lock on
        /// SyncRoot lock this object; no member of the class takes that lock.
        /// </summary>
        public object SyncRoot {
            get { return this;}
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Hands out the inner list's enumerator, which throws if the collection changes during
        /// enumeration.
        /// </summary>
        public IEnumerator GetEnumerator() {
            return arrList.GetEnumerator();
        }

        #endregion

    }
}
