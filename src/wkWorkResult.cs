/*
 * Holds one row of the wkWorkResult table as a CSLA business object: an employee's work date, card
 * times, status, many time totals, and edit, validation and import markers. Each value lives in a
 * static registered PropertyInfo field and is reached through GetProperty and SetProperty. The
 * same name strings drive the Column mapping, the validation rules and the fetch. New, Get and
 * Delete route through the CSLA DataPortal. DataPortal_Create validates a fresh object, and
 * DataPortal_Fetch reads a row through the lite ORM as a second wkWorkResult, then copies its
 * values into the registered fields with LoadProperty.
 */
using System;
using lite;
using Csla.Core;
using System.Linq;
using System.Data;
using OpenExpressApp.ORM;
using Csla.Validation;
using Csla;
using Csla.Serialization;
using System.ComponentModel;
using Csla.Data;
using BRARORIA.Common;
using System.Data.SqlClient;
using BRARORIA.DBModule;


namespace BRARORIA.EHR.Library
{
	/// <summary>
	/// Serializable lets the data portal move the object between tiers. The two table attributes
	/// tie the class to the wkWorkResult table, one for the lite ORM and one for BRARORIA.DBModule,
	/// and the latter names ID as the key column.
	/// </summary>
	[Serializable]
	[lite.Table(Name = "wkWorkResult")]
    [BRARORIA.DBModule.TableAttribute("wkWorkResult", "ID")]
	public class wkWorkResult : BRARORIA.DBModule.BaseEntity
	{
		#region Business Methods

		/// <summary>
		/// Every property follows one pattern: a static PropertyInfo registered once per type,
		/// whose name string equals the property name. The rules in AddBusinessRules and CSLA's
		/// change tracking find fields by that string, so renaming a property means renaming its
		/// string too.
		/// </summary>
		private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(wkWorkResult), new PropertyInfo<System.Guid>("ID"));
		/// <summary>
		/// Column maps the property to a column of the same name. DataObjectField(true, true) marks
		/// it as key and identity for data binding, and PKAttribute marks it as the primary key for
		/// BRARORIA.DBModule.
		/// </summary>
		[Column()]
		[DataObjectField(true,true)]
		[PKAttribute]
		public System.Guid ID
		{
			get { return GetProperty<System.Guid>(IDProperty); }
			// SetProperty, unlike the LoadProperty calls in the fetch, marks the object dirty and
			// reruns this property's rules when the value changes.
			set { SetProperty<System.Guid>(IDProperty, value); }
		}

		/// <summary>
		/// Guid fields such as this one, WorkTimeID and EditWho read as Guid.Empty on an object
		/// made by New, because DataPortal_Create assigns no values.
		/// </summary>
		private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(wkWorkResult), new PropertyInfo<System.Guid>("EmployeeID"));
		[Column()]
		public System.Guid EmployeeID
		{
			get { return GetProperty<System.Guid>(EmployeeIDProperty); }
			set { SetProperty<System.Guid>(EmployeeIDProperty, value); }
		}

		/// <summary>
		/// DateTime fields likewise read as DateTime.MinValue until they are set or fetched.
		/// </summary>
		private static PropertyInfo<System.DateTime> WorkDateProperty = RegisterProperty<System.DateTime>(typeof(wkWorkResult), new PropertyInfo<System.DateTime>("WorkDate"));
		[Column()]
		public System.DateTime WorkDate
		{
			get { return GetProperty<System.DateTime>(WorkDateProperty); }
			set { SetProperty<System.DateTime>(WorkDateProperty, value); }
		}

		/// <summary>
		/// No rule ties BeginCardDateTime to EndCardDateTime, so an end time earlier than the begin
		/// time is accepted.
		/// </summary>
		private static PropertyInfo<System.DateTime> BeginCardDateTimeProperty = RegisterProperty<System.DateTime>(typeof(wkWorkResult), new PropertyInfo<System.DateTime>("BeginCardDateTime"));
		[Column()]
		public System.DateTime BeginCardDateTime
		{
			get { return GetProperty<System.DateTime>(BeginCardDateTimeProperty); }
			set { SetProperty<System.DateTime>(BeginCardDateTimeProperty, value); }
		}

		private static PropertyInfo<System.DateTime> EndCardDateTimeProperty = RegisterProperty<System.DateTime>(typeof(wkWorkResult), new PropertyInfo<System.DateTime>("EndCardDateTime"));
		[Column()]
		public System.DateTime EndCardDateTime
		{
			get { return GetProperty<System.DateTime>(EndCardDateTimeProperty); }
			set { SetProperty<System.DateTime>(EndCardDateTimeProperty, value); }
		}

		private static PropertyInfo<System.Guid> WorkTimeIDProperty = RegisterProperty<System.Guid>(typeof(wkWorkResult), new PropertyInfo<System.Guid>("WorkTimeID"));
		[Column()]
		public System.Guid WorkTimeID
		{
			get { return GetProperty<System.Guid>(WorkTimeIDProperty); }
			set { SetProperty<System.Guid>(WorkTimeIDProperty, value); }
		}

		/// <summary>
		/// WkStatus is required and limited to 100 characters by AddBusinessRules. For example,
		/// null, an empty string or a 101-character value each leave the object invalid.
		/// </summary>
		private static PropertyInfo<string> WkStatusProperty = RegisterProperty<string>(typeof(wkWorkResult), new PropertyInfo<string>("WkStatus"));
		[Column()]
		public string WkStatus
		{
			get { return GetProperty<string>(WkStatusProperty); }
			set { SetProperty<string>(WkStatusProperty, value); }
		}

		/// <summary>
		/// LateTime and AdvancedTime are whole ints, while the totals that follow are decimals, so
		/// fractional amounts fit only in the decimal fields.
		/// </summary>
		private static PropertyInfo<int> LateTimeProperty = RegisterProperty<int>(typeof(wkWorkResult), new PropertyInfo<int>("LateTime")); 
		[Column()]
		public int LateTime
		{
			get { return GetProperty<int>(LateTimeProperty); }
			set { SetProperty<int>(LateTimeProperty, value); }
		}

		private static PropertyInfo<int> AdvancedTimeProperty = RegisterProperty<int>(typeof(wkWorkResult), new PropertyInfo<int>("AdvancedTime")); 
		[Column()]
		public int AdvancedTime
		{
			get { return GetProperty<int>(AdvancedTimeProperty); }
			set { SetProperty<int>(AdvancedTimeProperty, value); }
		}

		/// <summary>
		/// The decimal totals from here through OutwardTime carry no rules, so SetProperty accepts
		/// any value, negative ones included.
		/// </summary>
		private static PropertyInfo<decimal> LeaveTimeProperty = RegisterProperty<decimal>(typeof(wkWorkResult), new PropertyInfo<decimal>("LeaveTime"));
		[Column()]
		public decimal LeaveTime
		{
			get { return GetProperty<decimal>(LeaveTimeProperty); }
			set { SetProperty<decimal>(LeaveTimeProperty, value); }
		}

		private static PropertyInfo<decimal> TripTimeProperty = RegisterProperty<decimal>(typeof(wkWorkResult), new PropertyInfo<decimal>("TripTime"));
		[Column()]
		public decimal TripTime
		{
			get { return GetProperty<decimal>(TripTimeProperty); }
			set { SetProperty<decimal>(TripTimeProperty, value); }
		}

		private static PropertyInfo<decimal> WorkDayOverTimeProperty = RegisterProperty<decimal>(typeof(wkWorkResult), new PropertyInfo<decimal>("WorkDayOverTime"));
		[Column()]
		public decimal WorkDayOverTime
		{
			get { return GetProperty<decimal>(WorkDayOverTimeProperty); }
			set { SetProperty<decimal>(WorkDayOverTimeProperty, value); }
		}

		private static PropertyInfo<decimal> WeekendOverTimeProperty = RegisterProperty<decimal>(typeof(wkWorkResult), new PropertyInfo<decimal>("WeekendOverTime"));
		[Column()]
		public decimal WeekendOverTime
		{
			get { return GetProperty<decimal>(WeekendOverTimeProperty); }
			set { SetProperty<decimal>(WeekendOverTimeProperty, value); }
		}

		private static PropertyInfo<decimal> HolidayOverTimeProperty = RegisterProperty<decimal>(typeof(wkWorkResult), new PropertyInfo<decimal>("HolidayOverTime"));
		[Column()]
		public decimal HolidayOverTime
		{
			get { return GetProperty<decimal>(HolidayOverTimeProperty); }
			set { SetProperty<decimal>(HolidayOverTimeProperty, value); }
		}

		private static PropertyInfo<decimal> AbsenceTimeProperty = RegisterProperty<decimal>(typeof(wkWorkResult), new PropertyInfo<decimal>("AbsenceTime"));
		[Column()]
		public decimal AbsenceTime
		{
			get { return GetProperty<decimal>(AbsenceTimeProperty); }
			set { SetProperty<decimal>(AbsenceTimeProperty, value); }
		}

		private static PropertyInfo<decimal> TiaoxiuTimeProperty = RegisterProperty<decimal>(typeof(wkWorkResult), new PropertyInfo<decimal>("TiaoxiuTime"));
		[Column()]
		public decimal TiaoxiuTime
		{
			get { return GetProperty<decimal>(TiaoxiuTimeProperty); }
			set { SetProperty<decimal>(TiaoxiuTimeProperty, value); }
		}

		private static PropertyInfo<decimal> BinJiaTimeProperty = RegisterProperty<decimal>(typeof(wkWorkResult), new PropertyInfo<decimal>("BinJiaTime"));
		[Column()]
		public decimal BinJiaTime
		{
			get { return GetProperty<decimal>(BinJiaTimeProperty); }
			set { SetProperty<decimal>(BinJiaTimeProperty, value); }
		}

		private static PropertyInfo<decimal> ShiJiaTimeProperty = RegisterProperty<decimal>(typeof(wkWorkResult), new PropertyInfo<decimal>("ShiJiaTime"));
		[Column()]
		public decimal ShiJiaTime
		{
			get { return GetProperty<decimal>(ShiJiaTimeProperty); }
			set { SetProperty<decimal>(ShiJiaTimeProperty, value); }
		}

		private static PropertyInfo<decimal> NianJiaTimeProperty = RegisterProperty<decimal>(typeof(wkWorkResult), new PropertyInfo<decimal>("NianJiaTime"));
		[Column()]
		public decimal NianJiaTime
		{
			get { return GetProperty<decimal>(NianJiaTimeProperty); }
			set { SetProperty<decimal>(NianJiaTimeProperty, value); }
		}

		private static PropertyInfo<decimal> HunJiaTimeProperty = RegisterProperty<decimal>(typeof(wkWorkResult), new PropertyInfo<decimal>("HunJiaTime"));
		[Column()]
		public decimal HunJiaTime
		{
			get { return GetProperty<decimal>(HunJiaTimeProperty); }
			set { SetProperty<decimal>(HunJiaTimeProperty, value); }
		}

		private static PropertyInfo<decimal> SangJiaTimeProperty = RegisterProperty<decimal>(typeof(wkWorkResult), new PropertyInfo<decimal>("SangJiaTime"));
		[Column()]
		public decimal SangJiaTime
		{
			get { return GetProperty<decimal>(SangJiaTimeProperty); }
			set { SetProperty<decimal>(SangJiaTimeProperty, value); }
		}

		private static PropertyInfo<decimal> ChanJiaTimeProperty = RegisterProperty<decimal>(typeof(wkWorkResult), new PropertyInfo<decimal>("ChanJiaTime"));
		[Column()]
		public decimal ChanJiaTime
		{
			get { return GetProperty<decimal>(ChanJiaTimeProperty); }
			set { SetProperty<decimal>(ChanJiaTimeProperty, value); }
		}

		private static PropertyInfo<decimal> ChanJianJiaTimeProperty = RegisterProperty<decimal>(typeof(wkWorkResult), new PropertyInfo<decimal>("ChanJianJiaTime"));
		[Column()]
		public decimal ChanJianJiaTime
		{
			get { return GetProperty<decimal>(ChanJianJiaTimeProperty); }
			set { SetProperty<decimal>(ChanJianJiaTimeProperty, value); }
		}

		private static PropertyInfo<decimal> PeiChanJiaTimeProperty = RegisterProperty<decimal>(typeof(wkWorkResult), new PropertyInfo<decimal>("PeiChanJiaTime"));
		[Column()]
		public decimal PeiChanJiaTime
		{
			get { return GetProperty<decimal>(PeiChanJiaTimeProperty); }
			set { SetProperty<decimal>(PeiChanJiaTimeProperty, value); }
		}

		private static PropertyInfo<decimal> GongshanJiaTimeProperty = RegisterProperty<decimal>(typeof(wkWorkResult), new PropertyInfo<decimal>("GongshanJiaTime"));
		[Column()]
		public decimal GongshanJiaTime
		{
			get { return GetProperty<decimal>(GongshanJiaTimeProperty); }
			set { SetProperty<decimal>(GongshanJiaTimeProperty, value); }
		}

		private static PropertyInfo<decimal> FaDingJiaTimeProperty = RegisterProperty<decimal>(typeof(wkWorkResult), new PropertyInfo<decimal>("FaDingJiaTime"));
		[Column()]
		public decimal FaDingJiaTime
		{
			get { return GetProperty<decimal>(FaDingJiaTimeProperty); }
			set { SetProperty<decimal>(FaDingJiaTimeProperty, value); }
		}

		private static PropertyInfo<decimal> OutwardTimeProperty = RegisterProperty<decimal>(typeof(wkWorkResult), new PropertyInfo<decimal>("OutwardTime"));
		[Column()]
		public decimal OutwardTime
		{
			get { return GetProperty<decimal>(OutwardTimeProperty); }
			set { SetProperty<decimal>(OutwardTimeProperty, value); }
		}

		private static PropertyInfo<System.DateTime> StatDateProperty = RegisterProperty<System.DateTime>(typeof(wkWorkResult), new PropertyInfo<System.DateTime>("StatDate"));
		[Column()]
		public System.DateTime StatDate
		{
			get { return GetProperty<System.DateTime>(StatDateProperty); }
			set { SetProperty<System.DateTime>(StatDateProperty, value); }
		}

        /// <summary>
        /// IsValidate is held as a string rather than a bool. It is required and capped at 50
        /// characters, so a new object stays invalid until it is set.
        /// </summary>
        private static PropertyInfo<string> IsValidateProperty = RegisterProperty<string>(typeof(wkWorkResult), new PropertyInfo<string>("IsValidate"));
		[Column()]
		public string IsValidate
		{
			get { return GetProperty<string>(IsValidateProperty); }
			set { SetProperty<string>(IsValidateProperty, value); }
		}

		/// <summary>
		/// ValidateDate and ImportDate are kept as text, unlike EditDate and StatDate, and no rule
		/// or parsing checks their format.
		/// </summary>
		private static PropertyInfo<string> ValidateDateProperty = RegisterProperty<string>(typeof(wkWorkResult), new PropertyInfo<string>("ValidateDate"));
		[Column()]
		public string ValidateDate
		{
			get { return GetProperty<string>(ValidateDateProperty); }
			set { SetProperty<string>(ValidateDateProperty, value); }
        }

        /// <summary>
        /// IsEdite is required and capped at 10 characters, so an 11-character value breaks the
        /// length rule.
        /// </summary>
        private static PropertyInfo<string> IsEditeProperty = RegisterProperty<string>(typeof(wkWorkResult), new PropertyInfo<string>("IsEdite"));
		[Column()]
		public string IsEdite
		{
			get { return GetProperty<string>(IsEditeProperty); }
			set { SetProperty<string>(IsEditeProperty, value); }
		}

		/// <summary>
		/// EditDate and EditWho are plain stored values; nothing in this class fills them in when
		/// another property changes.
		/// </summary>
		private static PropertyInfo<System.DateTime> EditDateProperty = RegisterProperty<System.DateTime>(typeof(wkWorkResult), new PropertyInfo<System.DateTime>("EditDate"));
		[Column()]
		public System.DateTime EditDate
		{
			get { return GetProperty<System.DateTime>(EditDateProperty); }
			set { SetProperty<System.DateTime>(EditDateProperty, value); }
		}

		private static PropertyInfo<System.Guid> EditWhoProperty = RegisterProperty<System.Guid>(typeof(wkWorkResult), new PropertyInfo<System.Guid>("EditWho"));
		[Column()]
		public System.Guid EditWho
		{
			get { return GetProperty<System.Guid>(EditWhoProperty); }
			set { SetProperty<System.Guid>(EditWhoProperty, value); }
		}

		/// <summary>
		/// Unlike IsValidate and IsEdite, IsImport has no rules, so null or a value of any length
		/// passes validation here.
		/// </summary>
		private static PropertyInfo<string> IsImportProperty = RegisterProperty<string>(typeof(wkWorkResult), new PropertyInfo<string>("IsImport"));
		[Column()]
		public string IsImport
		{
			get { return GetProperty<string>(IsImportProperty); }
			set { SetProperty<string>(IsImportProperty, value); }
		}

		private static PropertyInfo<string> ImportDateProperty = RegisterProperty<string>(typeof(wkWorkResult), new PropertyInfo<string>("ImportDate"));
		[Column()]
		public string ImportDate
		{
			get { return GetProperty<string>(ImportDateProperty); }
			set { SetProperty<string>(ImportDateProperty, value); }
		}

		/// <summary>
		/// Rules are attached by property name, and each required string gets two of them: a
		/// required check and a length cap. Both run on SetProperty and on CheckRules. A new object
		/// starts with all three required strings unset, so three rules are broken and IsValid is
		/// false until they are filled.
		/// </summary>
		protected override void AddBusinessRules()
		{
			ValidationRules.AddRule(CommonRules.StringRequired, "WkStatus");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("WkStatus", 100));
			ValidationRules.AddRule(CommonRules.StringRequired, "IsValidate");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IsValidate", 50));
			ValidationRules.AddRule(CommonRules.StringRequired, "IsEdite");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IsEdite", 10));
		}

		#endregion
		#region Factory Methods

        /// <summary>
        /// Goes through the data portal, which runs DataPortal_Create on the calling side because
        /// of RunLocal.
        /// </summary>
        public static wkWorkResult New()
        {
            return DataPortal.Create<wkWorkResult>();
        }

        /// <summary>
        /// Wraps the ID in a SingleLazyCriteria with false as its second argument, and asks the
        /// data portal to fetch the object with it.
        /// </summary>
        public static wkWorkResult Get(Guid ID)
        {
			return DataPortal.Fetch<wkWorkResult>(new SingleLazyCriteria<wkWorkResult, Guid>(ID, false));
        }

        /// <summary>
        /// Deletes by ID without loading the object first; the data portal receives the bare Guid
        /// as its criteria.
        /// </summary>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<wkWorkResult>(ID);
        }

        /// <summary>
        /// Public and empty so the data portal and the lite Select can create instances; every
        /// field starts at its type's default.
        /// </summary>
        public wkWorkResult()
        {
        }

        #endregion
        #region Data Access

        /// <summary>
        /// RunLocal keeps creation on the calling side with no trip to a remote data portal, which
        /// fits because nothing is read from the database.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Running every rule now marks the unset WkStatus, IsValidate and IsEdite as broken,
            // so a caller sees those errors before trying to save.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Guid ID)
        {
            // ConnectionManager reuses an open connection under the ConnString key when the
            // context already holds one. Disposing it at the end of the using block releases this
            // reference.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                // The lite db is built on the manager's connection, so the query shares that
                // connection rather than opening its own.
                var db = DbFactory.Instance.GetDb(ctx.Connection);
                var q = db.Query();
                // Filters on the ID column, which the table attributes name as the key.
                q.Constrain("ID").Equal(ID);
				// The row comes back as another wkWorkResult filled through the Column attributes.
				// Index 0 is taken without a count check, so the ID is expected to match a stored
				// row.
				var ph = db.Select<wkWorkResult>(q)[0];

                // LoadProperty sets each field without marking the object dirty or running rules,
                // so a freshly fetched object is not seen as changed. The order of these calls has
                // no effect, but any column left out here keeps its default value.
                LoadProperty<Guid>(IDProperty, ph.ID);
                LoadProperty<Guid>(EmployeeIDProperty, ph.EmployeeID);
                LoadProperty<DateTime>(WorkDateProperty, ph.WorkDate);
                LoadProperty<DateTime>(BeginCardDateTimeProperty, ph.BeginCardDateTime);
                LoadProperty<DateTime>(EndCardDateTimeProperty, ph.EndCardDateTime);
                LoadProperty<Guid>(WorkTimeIDProperty, ph.WorkTimeID);
                LoadProperty<string>(WkStatusProperty, ph.WkStatus);
                LoadProperty<int>(LateTimeProperty, ph.LateTime);
                LoadProperty<int>(AdvancedTimeProperty, ph.AdvancedTime);
                LoadProperty<decimal>(LeaveTimeProperty, ph.LeaveTime);
                LoadProperty<decimal>(TripTimeProperty, ph.TripTime);
                LoadProperty<decimal>(WorkDayOverTimeProperty, ph.WorkDayOverTime);
                LoadProperty<decimal>(WeekendOverTimeProperty, ph.WeekendOverTime);
                LoadProperty<decimal>(HolidayOverTimeProperty, ph.HolidayOverTime);
                LoadProperty<decimal>(AbsenceTimeProperty, ph.AbsenceTime);
                LoadProperty<decimal>(TiaoxiuTimeProperty, ph.TiaoxiuTime);
                LoadProperty<decimal>(BinJiaTimeProperty, ph.BinJiaTime);
                LoadProperty<decimal>(ShiJiaTimeProperty, ph.ShiJiaTime);
                LoadProperty<decimal>(NianJiaTimeProperty, ph.NianJiaTime);
                LoadProperty<decimal>(HunJiaTimeProperty, ph.HunJiaTime);
                LoadProperty<decimal>(SangJiaTimeProperty, ph.SangJiaTime);
                LoadProperty<decimal>(ChanJiaTimeProperty, ph.ChanJiaTime);
                LoadProperty<decimal>(ChanJianJiaTimeProperty, ph.ChanJianJiaTime);
                LoadProperty<decimal>(PeiChanJiaTimeProperty, ph.PeiChanJiaTime);
                LoadProperty<decimal>(GongshanJiaTimeProperty, ph.GongshanJiaTime);
                LoadProperty<decimal>(FaDingJiaTimeProperty, ph.FaDingJiaTime);
                LoadProperty<decimal>(OutwardTimeProperty, ph.OutwardTime);
                LoadProperty<DateTime>(StatDateProperty, ph.StatDate);
                LoadProperty<string>(IsValidateProperty, ph.IsValidate);
                LoadProperty<string>(IsEditeProperty, ph.IsEdite);
                LoadProperty<DateTime>(EditDateProperty, ph.EditDate);
                LoadProperty<Guid>(EditWhoProperty, ph.EditWho);
                LoadProperty<string>(ValidateDateProperty, ph.ValidateDate);
                LoadProperty<string>(IsImportProperty, ph.IsImport);
                LoadProperty<string>(ImportDateProperty, ph.ImportDate);
            }
        }

        /// <summary>
        /// The data portal calls DataPortal_DeleteSelf when a loaded object marked for deletion is
        /// saved. TransactionScope wraps the work in a System.Transactions scope that commits only
        /// if it finishes without an exception. The actual work is handed to DataPortal_Delete with
        /// IDProperty as its argument.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }

        #endregion
    }
}
