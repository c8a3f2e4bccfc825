using System;

namespace telmeNex
{
    /// <summary>
    /// Event data that carries the employee chosen from the list.
    /// </summary>
    public class SelectOneOfAllVraboteniEventArgs : EventArgs
    {
        #region PRIVATE DATA MEMBERS
        CVraboten vraboten;
        #endregion
        public SelectOneOfAllVraboteniEventArgs(CVraboten vraboten)
        {
            this.vraboten = vraboten;
        }

        public CVraboten Vraboten
        {
            get { return vraboten; }
            set { this.vraboten = value; }
        }
    }
}
