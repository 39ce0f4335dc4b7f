/*
 * Holds one salBasicSubsidy row as plain get/set properties mapped to columns through the
 * lite.Column attributes, with ID named as the key column in the Table attribute. Amounts are kept
 * as strings and dates as DateTime, and no property checks or derives anything.
 */
using System;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 表salBasicSubsidy的实体兑现。基本工资表
    /// </summary>
    [Serializable]
    [lite.Table(Name="salBasicSubsidy")]
    [Table("salBasicSubsidy", "ID")]
    public class salBasicSubsidy : BaseEntity
    {
	
        private  System.Guid _ID;
        [lite.Column]
        public  System.Guid ID
        {
            get { return _ID; }
            set { _ID = value; }
        }


        private  System.Guid _EmployeeID;
        [lite.Column]
        public  System.Guid EmployeeID
        {
            get { return _EmployeeID; }
            set { _EmployeeID = value; }
        }


        /// <summary>
        /// Subsidy amounts are text, so they are stored without any numeric check and a caller that
        /// sums them must parse each one first.
        /// </summary>
        private  String _houseSubsidy;
        [lite.Column]
        public  String houseSubsidy
        {
            get { return _houseSubsidy; }
            set { _houseSubsidy = value; }
        }


        private  String _communicationSubsidy;
        [lite.Column]
        public  String communicationSubsidy
        {
            get { return _communicationSubsidy; }
            set { _communicationSubsidy = value; }
        }


        private  String _diningSubsidy;
        [lite.Column]
        public  String diningSubsidy
        {
            get { return _diningSubsidy; }
            set { _diningSubsidy = value; }
        }


        private  String _travelSubsidy;
        [lite.Column]
        public  String travelSubsidy
        {
            get { return _travelSubsidy; }
            set { _travelSubsidy = value; }
        }


        private  String _otherSubsidy;
        [lite.Column]
        public  String otherSubsidy
        {
            get { return _otherSubsidy; }
            set { _otherSubsidy = value; }
        }


        /// <summary>
        /// subsidyTotal is a separately stored column; it is not computed from the subsidies above,
        /// so changing them leaves it unchanged.
        /// </summary>
        private  String _subsidyTotal;
        [lite.Column]
        public  String subsidyTotal
        {
            get { return _subsidyTotal; }
            set { _subsidyTotal = value; }
        }


        /// <summary>
        /// fixedSubsidy is likewise an independent text value with no link to the other amounts in
        /// this class.
        /// </summary>
        private  String _fixedSubsidy;
        [lite.Column]
        public  String fixedSubsidy
        {
            get { return _fixedSubsidy; }
            set { _fixedSubsidy = value; }
        }


        /// <summary>
        /// startDate and endDate are never compared, so an end before the start is accepted; until
        /// set, each holds DateTime.MinValue.
        /// </summary>
        private  System.DateTime _startDate;
        [lite.Column]
        public  System.DateTime startDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }


        private  System.DateTime _endDate;
        [lite.Column]
        public  System.DateTime endDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }


        private  System.DateTime _AddTime;
        [lite.Column]
        public  System.DateTime AddTime
        {
            get { return _AddTime; }
            set { _AddTime = value; }
        }


        /// <summary>
        /// Only the adding user's Guid is stored; no name or check accompanies it.
        /// </summary>
        private  System.Guid _AddUser;
        [lite.Column]
        public  System.Guid AddUser
        {
            get { return _AddUser; }
            set { _AddUser = value; }
        }


        private  String _des;
        [lite.Column]
        public  String des
        {
            get { return _des; }
            set { _des = value; }
        }
	
    }
}
