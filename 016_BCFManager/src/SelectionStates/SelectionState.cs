/*
 * Carries two independent mutable flags, selected and approved, set together at construction and
 * changed separately afterwards.
 */
namespace SelectionStates
{
    internal class SelectionState
    {
        private bool m_bApproved;

        private bool m_bSelected;

        /// <summary>
        /// Arguments come selected first, then approved, the reverse of the field order.
        /// </summary>
        public SelectionState(bool isSelected, bool isApproved)
        {
            this.m_bSelected = isSelected;
            this.m_bApproved = isApproved;
        }

        public bool Selected
        {
            get
            {
                return this.m_bSelected;
            }
            set
            {
                this.m_bSelected = value;
            }
        }

        public bool Approved
        {
            get
            {
                return this.m_bApproved;
            }
            set
            {
                this.m_bApproved = value;
            }
        }
    }
}
