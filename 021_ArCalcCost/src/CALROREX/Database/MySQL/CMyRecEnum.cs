/*
 * Walks a CMyRec result row by row: MoveNext places the parent on the next row through MoveFirst
 * and MoveTo. Current gives the row index, not row data, and is -1 before the first row.
 */
using System;
using System.Collections;

namespace CALROREX.Database.MySQL
{
    public class CMyRecEnum : IEnumerator
    {
        private const long none = -1L;
        private long index = none;
        private CMyRec _parent;
        public CMyRecEnum(CMyRec parent)
        {
            if (parent == null)
                throw new InvalidOperationException();
            _parent = parent;
        }

        #region IEnumerator Members

        public bool MoveNext()
        {
            if (Current == none)
            {
                if (_parent.RecordCount <= 0)
                    return false;
                _parent.MoveFirst();
                index = 0L;
            }
            else if (++index >= _parent.RecordCount)
            {
                return false;
            }
            _parent.MoveTo(index);
            return true;
        }

        object IEnumerator.Current 
        {
            get
            {
                return Current;
            }
        }

        public long Current 
        {
            get
            {
                return (index == none) ? none : index;
            }
        }

        public void Reset()
        {
            index = none;
        }
        #endregion

    }
}
