/*
 * Holds one row of salAfterTaxDebit as a plain serializable entity: a private field backs each
 * property, and no CSLA field manager, rules or change tracking are involved. Besides ID,
 * EmployeeID and the user and time of entry, it carries seven decimal amounts, three description
 * strings and an int year and month. Both table attributes map it to the salAfterTaxDebit table
 * for the lite ORM and the DBModule layer. It has no factory or data access methods of its own, so
 * reading and saving are left to whichever code uses those mappings.
 */
using System;
using lite;
using BRARORIA.DBModule;
using System.Data.SqlClient;
namespace BRARORIA.EHR.Library
{
	/// <summary>
	/// Serializable lets the instance be copied across the data portal or other serialization
	/// boundaries along with all its private fields.
	/// </summary>
	[Serializable]
    [lite.Table(Name = "salAfterTaxDebit")]
    [BRARORIA.DBModule.Table("salAfterTaxDebit","ID")]
    public  class salAfterTaxDebit  : BRARORIA.DBModule.BaseEntity
    {
        /// <summary>
        /// Sets nothing, so every field starts at its type's default until assigned.
        /// </summary>
        public salAfterTaxDebit() { }

        /// <summary>
        /// ID is mapped as a plain lite column; the key column is named only by the DBModule Table
        /// attribute above.
        /// </summary>
        [lite.Column]
        public Guid ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        [lite.Column]
        public Guid EmployeeID
        {
            get { return _EmployeeID; }
            set { _EmployeeID = value; }
        }
        [lite.Column]
        public decimal beiYongJin
        {
            get { return _beiYongJin; }
            set { _beiYongJin = value; }
        }
        [lite.Column]
        public decimal caiLing
        {
            get { return _caiLing; }
            set { _caiLing = value; }
        }
        [lite.Column]
        public decimal daiKouSheBao
        {
            get { return _daiKouSheBao; }
            set { _daiKouSheBao = value; }
        }
        [lite.Column]
        public decimal daiKouGongJiJin
        {
            get { return _daiKouGongJiJin; }
            set { _daiKouGongJiJin = value; }
        }
        [lite.Column]
        public decimal qiTaKouKuan1
        {
            get { return _qiTaKouKuan1; }
            set { _qiTaKouKuan1 = value; }
        }
        [lite.Column]
        public decimal qiTaKouKuan2
        {
            get { return _qiTaKouKuan2; }
            set { _qiTaKouKuan2 = value; }
        }
        [lite.Column]
        public decimal qiTaKouKuan3
        {
            get { return _qiTaKouKuan3; }
            set { _qiTaKouKuan3 = value; }
        }
        [lite.Column]
        public string qiTaKouKuanDes1
        {
            get { return _qiTaKouKuanDes1; }
            set { _qiTaKouKuanDes1 = value; }
        }
        [lite.Column]
        public string qiTaKouKuanDes2
        {
            get { return _qiTaKouKuanDes2; }
            set { _qiTaKouKuanDes2 = value; }
        }
        [lite.Column]
        public string qiTaKouKuanDes3
        {
            get { return _qiTaKouKuanDes3; }
            set { _qiTaKouKuanDes3 = value; }
        }
        /// <summary>
        /// year and month are plain ints with no range check, so a month of 0 or 13 is stored as
        /// given.
        /// </summary>
        [lite.Column]
        public int year
        {
            get { return _year; }
            set { _year = value; }
        }
        [lite.Column]
        public int month
        {
            get { return _month; }
            set { _month = value; }
        }
        [lite.Column]
        public DateTime AddTime
        {
            get { return _AddTime; }
            set { _AddTime = value; }
        }
        [lite.Column]
        public Guid AddUser
        {
            get { return _AddUser; }
            set { _AddUser = value; }
        }

        #region 字段
        
        /// <summary>
        /// Unassigned, the Guid fields read as Guid.Empty, the decimals as 0, the ints as 0, the
        /// strings as null and AddTime as DateTime.MinValue.
        /// </summary>
        private System.Guid _ID;
        private System.Guid _EmployeeID;
        private decimal _beiYongJin;
        private decimal _caiLing;
        private decimal _daiKouSheBao;
        private decimal _daiKouGongJiJin;
        private decimal _qiTaKouKuan1;
        private decimal _qiTaKouKuan2;
        private decimal _qiTaKouKuan3;
        private string _qiTaKouKuanDes1;
        private string _qiTaKouKuanDes2;
        private string _qiTaKouKuanDes3;
        private int _year;
        private int _month;
        private DateTime _AddTime;
        private System.Guid _AddUser;

        #endregion


    }
}
