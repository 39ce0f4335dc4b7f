/*
 * Holds one salSalaryFunctionParameter row as plain get/set properties mapped to columns, with ID
 * as the key column. SalaryFunctionID holds a Guid reference, and Parameter and DataValue carry a
 * text name with its text value.
 */
using System;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 表salSalaryFunctionParameter的实体兑现。薪资参数管理
    /// </summary>
    [Serializable]
    [lite.Table(Name="salSalaryFunctionParameter")]
    [Table("salSalaryFunctionParameter", "ID")]
    public class salSalaryFunctionParameter : BaseEntity
    {
	
        /// <summary>
        /// AddTime is text here, not DateTime, so any format is accepted and no date parsing
        /// happens.
        /// </summary>
        private  String _AddTime;
        [lite.Column]
        public  String AddTime
        {
            get { return _AddTime; }
            set { _AddTime = value; }
        }


        private  System.Guid _SalaryFunctionID;
        [lite.Column]
        public  System.Guid SalaryFunctionID
        {
            get { return _SalaryFunctionID; }
            set { _SalaryFunctionID = value; }
        }


        /// <summary>
        /// DataValue has no type or length check; whoever reads it must convert it to the type the
        /// parameter needs.
        /// </summary>
        private  String _DataValue;
        [lite.Column]
        public  String DataValue
        {
            get { return _DataValue; }
            set { _DataValue = value; }
        }


        private  System.Guid _ID;
        [lite.Column]
        public  System.Guid ID
        {
            get { return _ID; }
            set { _ID = value; }
        }


        private  System.Guid _AddUser;
        [lite.Column]
        public  System.Guid AddUser
        {
            get { return _AddUser; }
            set { _AddUser = value; }
        }


        private  String _Parameter;
        [lite.Column]
        public  String Parameter
        {
            get { return _Parameter; }
            set { _Parameter = value; }
        }
	
    }
}
