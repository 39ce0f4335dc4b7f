/*
 * Maps the salSalaryItem table as a plain data holder: every column is a public property over a
 * private field, with no validation or data access, so all logic about these values lives in the
 * code that uses them. Each row carries a Guid SalarySolutionID pointing at another record, a text
 * slot and a decimal slot for its value, layout numbers such as lengths and sort order, and a
 * validity window. Like the other mapped classes, it is read and written through the Table and
 * Column attributes by the mapping layers.
 */
using System;
using System.Transactions;
using System.Data.SqlClient;
using BRARORIA.DBModule;
using lite;


namespace BRARORIA.EHR.Library
{ 
	[Serializable]
	[BRARORIA.DBModule.Table("salSalaryItem","ID")]
	[lite.Table(Name="salSalaryItem")]
	public class salSalaryItem:BaseEntity
		{
			#region Constructor
				public salSalaryItem(){}
			#endregion

			#region Properties

			private string _ItemName;
			[Column]
			public string ItemName
			{
				get {return _ItemName;}
			    set { _ItemName = value; }
			}
			   
			private string _DataSource;
			[Column]
			public string DataSource
			{
				get {return _DataSource;}
			    set { _DataSource = value; }
			}
			   
			private string _Flag;
			[Column]
			public string Flag
			{
				get {return _Flag;}
			    set { _Flag = value; }
			}
			   
			private string _FieldType;
			[Column]
			public string FieldType
			{
				get {return _FieldType;}
			    set { _FieldType = value; }
			}
			   
			private System.DateTime _AddTime;
			[Column]
			public System.DateTime AddTime
			{
				get {return _AddTime;}
			    set { _AddTime = value; }
			}
			   
			private string _ItemNotes;
			[Column]
			public string ItemNotes
			{
				get {return _ItemNotes;}
			    set { _ItemNotes = value; }
			}
			   
			/// <summary>
			/// Formula is kept only as text; nothing in this class parses or evaluates it.
			/// </summary>
			private string _Formula;
			[Column]
			public string Formula
			{
				get {return _Formula;}
			    set { _Formula = value; }
			}
			   
			private System.Guid _ID;
			[Column]
			public System.Guid ID
			{
				get {return _ID;}
			    set { _ID = value; }
			}
			   
			private System.Guid _SalarySolutionID;
			[Column]
			public System.Guid SalarySolutionID
			{
				get {return _SalarySolutionID;}
			    set { _SalarySolutionID = value; }
			}
			   
			private System.Guid _AddUser;
			[Column]
			public System.Guid AddUser
			{
				get {return _AddUser;}
			    set { _AddUser = value; }
			}
			   
			/// <summary>
			/// CharValue and NumValue both exist on every row; this class does not decide which one
			/// applies.
			/// </summary>
			private string _CharValue;
			[Column]
			public string CharValue
			{
				get {return _CharValue;}
			    set { _CharValue = value; }
			}
			   
			/// <summary>
			/// NumValue is a decimal and is 0 until set, while the string properties start as null.
			/// </summary>
			private decimal _NumValue;
			[Column]
			public decimal NumValue
			{
				get {return _NumValue;}
			    set { _NumValue = value; }
			}
			   
			/// <summary>
			/// DataLength and DotLength are stored without checks, so nothing here keeps DotLength
			/// within DataLength.
			/// </summary>
			private int _DataLength;
			[Column]
			public int DataLength
			{
				get {return _DataLength;}
			    set { _DataLength = value; }
			}
			   
			private int _DotLength;
			[Column]
			public int DotLength
			{
				get {return _DotLength;}
			    set { _DotLength = value; }
			}
			   
			/// <summary>
			/// Sort is 0 until set, so rows that never get a value tie at 0.
			/// </summary>
			private int _Sort;
			[Column]
			public int Sort
			{
				get {return _Sort;}
			    set { _Sort = value; }
			}
			   
			/// <summary>
			/// ValidDate and ExpireDate are DateTime.MinValue until set, and nothing here keeps
			/// ValidDate before ExpireDate.
			/// </summary>
			private System.DateTime _ValidDate;
			[Column]
			public System.DateTime ValidDate
			{
				get {return _ValidDate;}
			    set { _ValidDate = value; }
			}
			   
			private System.DateTime _ExpireDate;
			[Column]
			public System.DateTime ExpireDate
			{
				get {return _ExpireDate;}
			    set { _ExpireDate = value; }
			}
				#endregion
		}
}
