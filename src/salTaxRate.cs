/*
 * Carries one row of the salTaxRate table as plain fields mapped by lite column attributes. Unlike
 * the other entities here, its setters write private fields directly, so setting a value runs no
 * CSLA rules. Nothing in this class checks MinValue against MaxValue or EffectDate against
 * ExpireDate.
 */
using System;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    [Serializable()]
    [lite.TableAttribute(Name = "salTaxRate")]
    [TableAttribute("salTaxRate", "ID")]
    public class salTaxRate : BaseEntity
    {
        private Guid _ID;
        [lite.Column]
        public Guid ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private decimal _MinValue;
        [lite.Column]
        public decimal MinValue
        {
            get { return _MinValue; }
            set { _MinValue = value; }
        }

        private decimal _MaxValue;
        [lite.Column]
        public decimal MaxValue
        {
            get { return _MaxValue; }
            set { _MaxValue = value; }
        }

        /// <summary>
        /// TaxRate and Deduction are stored exactly as given. Nothing in this class applies them to
        /// an amount.
        /// </summary>
        private decimal _TaxRate;
        [lite.Column]
        public decimal TaxRate
        {
            get { return _TaxRate; }
            set { _TaxRate = value; }
        }

        private decimal _Deduction;
        [lite.Column]
        public decimal Deduction
        {
            get { return _Deduction; }
            set { _Deduction = value; }
        }

        private Guid _AddUser;
        [lite.Column]
        public Guid AddUser
        {
            get { return _AddUser; }
            set { _AddUser = value; }
        }

        private DateTime _EffectDate;
        [lite.Column]
        public DateTime EffectDate
        {
            get { return _EffectDate; }
            set { _EffectDate = value; }
        }

        private DateTime _ExpireDate;
        [lite.Column]
        public DateTime ExpireDate
        {
            get { return _ExpireDate; }
            set { _ExpireDate = value; }
        }

        private DateTime _AddTime;
        [lite.Column]
        public DateTime AddTime
        {
            get { return _AddTime; }
            set { _AddTime = value; }
        }
    }
}
