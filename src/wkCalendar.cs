/*
 * Business object for one wkCalendar row: a date, a solution id, a one-character day type, the
 * adding user and time, and an integer RecID, held in CSLA managed properties. New checks rules
 * locally on a blank object, Get loads the row with the given ID through the lite ORM, and Delete
 * takes the portal's delete path. The public setters go through CSLA tracking and rules, while
 * Fetch writes values with LoadProperty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Validation;
using BRARORIA.Common;
using BRARORIA.DBModule;


namespace BRARORIA.EHR.Library
{
	     /// <summary>
		/// 工作日历(wkCalendar)
		/// </summary>
		[Serializable]
		[BRARORIA.DBModule.Table("wkCalendar", "ID")]
		[lite.Table(Name = "wkCalendar") ]
		public class wkCalendar : BaseEntity
		{
			#region Business Methods
	
			private static PropertyInfo<Guid> IDProperty =RegisterProperty<Guid>(typeof(wkCalendar), new PropertyInfo<Guid>("ID"));
			/// <summary>
			/// ID is the key for designers through DataObjectField, for the lite ORM through
			/// lite.PK and for the DBModule Table attribute.
			/// </summary>
			[System.ComponentModel.DataObjectField(true, true)]
			[lite.Column]
			[lite.PK]
			public Guid ID
			{
				get { return GetProperty<Guid>(IDProperty); }
				set { SetProperty<Guid>(IDProperty, value); }
			}
	
			private static PropertyInfo<DateTime> HolidayProperty =RegisterProperty<DateTime>(typeof(wkCalendar), new PropertyInfo<DateTime>("Holiday"));
			[lite.Column]
			public DateTime Holiday
			{
				get { return GetProperty<DateTime>(HolidayProperty); }
				set { SetProperty<DateTime>(HolidayProperty, value); }
			}
	
			private static PropertyInfo<Guid> SolutionIDProperty =RegisterProperty<Guid>(typeof(wkCalendar), new PropertyInfo<Guid>("SolutionID"));
			[lite.Column]
			public Guid SolutionID
			{
				get { return GetProperty<Guid>(SolutionIDProperty); }
				set { SetProperty<Guid>(SolutionIDProperty, value); }
			}
	
			private static PropertyInfo<string> DayTypeProperty =RegisterProperty<string>(typeof(wkCalendar), new PropertyInfo<string>("DayType"));
			[lite.Column]
			public string DayType
			{
				get { return GetProperty<string>(DayTypeProperty); }
				set { SetProperty<string>(DayTypeProperty, value); }
			}
	
			private static PropertyInfo<Guid> AddUserProperty =RegisterProperty<Guid>(typeof(wkCalendar), new PropertyInfo<Guid>("AddUser"));
			[lite.Column]
			public Guid AddUser
			{
				get { return GetProperty<Guid>(AddUserProperty); }
				set { SetProperty<Guid>(AddUserProperty, value); }
			}
	
			private static PropertyInfo<DateTime> AddTimeProperty =RegisterProperty<DateTime>(typeof(wkCalendar), new PropertyInfo<DateTime>("AddTime"));
			[lite.Column]
			public DateTime AddTime
			{
				get { return GetProperty<DateTime>(AddTimeProperty); }
				set { SetProperty<DateTime>(AddTimeProperty, value); }
			}

            /// <summary>
            /// RecID is mapped like the other columns and is copied in Fetch as well.
            /// </summary>
            private static PropertyInfo<int> RecIDProperty = RegisterProperty<int>(typeof(wkCalendar), new PropertyInfo<int>("RecID"));
            [lite.Column]
            public int RecID
            {
                get { return GetProperty<int>(RecIDProperty); }
                set { SetProperty<int>(RecIDProperty, value); }
            }
	
			#endregion
		#region 业务规则
		protected override void AddBusinessRules()
		{
			// DayType is the only field with rules: it must be non-empty and at most one
			// character. "W" passes, while "WD" breaks the length rule and "" breaks the required
			// rule. The dates and ids have no rules.
			base.ValidationRules.AddRule(CommonRules.StringRequired, "DayType");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("DayType", 1));
		}
		#endregion
		
		#region Factory Method
	
		public wkCalendar()
		{ }
	
		public static wkCalendar New()
		{
			return DataPortal.Create<wkCalendar>();
		}
	
		public static wkCalendar Get(Guid ID)
		{
			return DataPortal.Fetch<wkCalendar>(new Csla.SingleLazyCriteria<wkCalendar, Guid>(ID));
		}
	
		public static void Delete(Guid ID)
		{
			DataPortal.Delete<wkCalendar>(ID);
		}
		#endregion
		
		#region DataPortal Methods

		[RunLocal]
		protected override void DataPortal_Create()
		{
			// A new object fails the DayType required rule right away, so it is not valid until a
			// one-character code is set.
			base.ValidationRules.CheckRules();
		}
	
		private void DataPortal_Fetch(Guid ID)
		{
            // The connection is taken by setting name and shared within the context until the
            // using block ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                lite.IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);
                lite.IQuery q = db.Query();
                q.Constrain("ID").Equal(ID);
                // Reads only the first row the ID filter returns, so ID is relied on to match a
                // single row.
                BRARORIA.EHR.Library.wkCalendar Item = db.Select<BRARORIA.EHR.Library.wkCalendar>(q)[0];

                // Each value is written with LoadProperty, so a fetched object is not marked
                // changed and no rules fire.
                LoadProperty<Guid>(IDProperty, Item.ID);
                LoadProperty<DateTime>(HolidayProperty, Item.Holiday);
                LoadProperty<Guid>(SolutionIDProperty, Item.SolutionID);
                LoadProperty<string>(DayTypeProperty, Item.DayType);
                LoadProperty<Guid>(AddUserProperty, Item.AddUser);
                LoadProperty<DateTime>(AddTimeProperty, Item.AddTime);
                LoadProperty<int>(RecIDProperty, Item.RecID);
            }
        }
	
		/// <summary>
		/// The self-delete runs in one TransactionScope, which rolls back on an exception.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
            DataPortal_Delete(IDProperty);
		}
		#endregion
	}
}
