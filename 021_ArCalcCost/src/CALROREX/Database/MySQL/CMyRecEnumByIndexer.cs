/*
 * Walks a CMyRec by position through its Count and indexer, so the record can be enumerated
 * through the non-generic IEnumerator interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CALROREX.Database.MySQL
{
    public class CMyRecEnumByIndexer : System.Collections.IEnumerator
    {
        private CMyRec m_rec = null;
        private int m_idx = -1;

        public CMyRecEnumByIndexer(CMyRec rec)
        {
            m_rec = rec;
        }

        public bool MoveNext()
        {
            // The index starts at -1, so the first call moves to 0; running past the end puts it
            // back at -1, so a further MoveNext starts over.
            if (++m_idx < m_rec.Count)
            {
                return true;
            }
            m_idx = -1;
            return false;
        }

        public void Reset()
        {
            m_idx = -1;
        }

        public object Current
        {
            get
            {
                if (m_idx < 0 || m_idx >= m_rec.Count)
                {
                    throw new System.InvalidOperationException();
                }
                return m_rec[m_idx];
            }
        }
    }
}
