/*
 * Carries one boolean flag with an event; handlers can overwrite IzlezDaNe, since the property has
 * a public setter.
 */
using System;

namespace telmeNex
{
    public class IzlezOdFakturaEventArgs : EventArgs
    {
        #region PRIVATE DATA MEMBERS
        bool izlezDaNe;
        #endregion
        public IzlezOdFakturaEventArgs(bool izlez)
        {
            this.izlezDaNe = izlez;
        }

        public bool IzlezDaNe
        {
            get { return izlezDaNe; }
            set { this.izlezDaNe = value; }
        }
    }
}
