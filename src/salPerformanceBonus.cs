/*
 * Maps the salPerformanceBonus table as a plain data holder: each column is a public property over
 * a private field, with no validation, change tracking or data access of its own. Reading and
 * writing rows is left to whichever layer reads the Table and Column attributes, and the bonus
 * amounts and their total are kept as strings rather than numbers.
 */
using System;
using System.Transactions;
using System.Data.SqlClient;
using BRARORIA.DBModule;
using lite;


namespace BRARORIA.EHR.Library
{ 
	/// <summary>
	/// The DBModule Table attribute names ID as the key column for that layer.
	/// </summary>
	[Serializable]
	[BRARORIA.DBModule.Table("salPerformanceBonus","ID")]
	[lite.Table(Name="salPerformanceBonus")]
	public class salPerformanceBonus:BaseEntity
		{
			#region Constructor
				public salPerformanceBonus(){}
			#endregion

			#region Properties

			private System.Guid _ID;
			[Column]
			public System.Guid ID
			{
				get {return _ID;}
			    set { _ID = value; }
			}
			   
			private System.Guid _EmployeeID;
			[Column]
			public System.Guid EmployeeID
			{
				get {return _EmployeeID;}
			    set { _EmployeeID = value; }
			}
			   
			private string _projectBonus;
			[Column]
			public string projectBonus
			{
				get {return _projectBonus;}
			    set { _projectBonus = value; }
			}
			   
			private string _quarterBonus;
			[Column]
			public string quarterBonus
			{
				get {return _quarterBonus;}
			    set { _quarterBonus = value; }
			}
			   
			private string _yearendBonus;
			[Column]
			public string yearendBonus
			{
				get {return _yearendBonus;}
			    set { _yearendBonus = value; }
			}
			   
			private string _otherBonus;
			[Column]
			public string otherBonus
			{
				get {return _otherBonus;}
			    set { _otherBonus = value; }
			}
			   
			/// <summary>
			/// bonusTotal is stored as given; nothing in this class sums the other bonus strings,
			/// so keeping it consistent with them falls to the caller.
			/// </summary>
			private string _bonusTotal;
			[Column]
			public string bonusTotal
			{
				get {return _bonusTotal;}
			    set { _bonusTotal = value; }
			}
			   
			/// <summary>
			/// year and month are plain ints with no range check, and they are 0 until set.
			/// </summary>
			private int _year;
			[Column]
			public int year
			{
				get {return _year;}
			    set { _year = value; }
			}
			   
			private int _month;
			[Column]
			public int month
			{
				get {return _month;}
			    set { _month = value; }
			}
			   
			private System.DateTime _AddTime;
			[Column]
			public System.DateTime AddTime
			{
				get {return _AddTime;}
			    set { _AddTime = value; }
			}
			   
			/// <summary>
			/// AddUser is a Guid here, unlike the string AddUser on V_ExaminationSolutionItem.
			/// </summary>
			private System.Guid _AddUser;
			[Column]
			public System.Guid AddUser
			{
				get {return _AddUser;}
			    set { _AddUser = value; }
			}
			   
			private string _des;
			[Column]
			public string des
			{
				get {return _des;}
			    set { _des = value; }
			}
				#endregion
		}
}
