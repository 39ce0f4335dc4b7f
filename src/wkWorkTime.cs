/*
 * Defines a CSLA business entity for a row of the wkWorkTime table, keyed by a Guid ID, with a
 * name, begin and end times held as strings, a decimal time length, add and edit audit fields and
 * a weekend flag. Values live in registered properties, and string rules check the text fields.
 * Static factories go through the data portal. A fetch opens the shared "ConnString" connection,
 * queries by ID through lite and loads the first row with LoadProperty.
 */
using System;
using System.Linq;
using Csla;
using Csla.Validation;

using BRARORIA.DBModule;
using BRARORIA.Common.Extension;
using lite;
using OpenExpressApp.ORM;
using System.ComponentModel;
using System.Data.SqlClient;
using Csla.Data;
namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Both table attributes map the class to wkWorkTime with ID as the key; only lite.Column
    /// members are read and written by lite.
    /// </summary>
    [Serializable()]
    [BRARORIA.DBModule.TableAttribute("wkWorkTime", "ID")]
    [lite.TableAttribute(Name = "wkWorkTime")]
    public class wkWorkTime : BaseEntity
    {
        #region Business Methods

        /// <summary>
        /// Flagged as primary key and identity for both data binding and lite; a new object leaves
        /// it as Guid.Empty, since DataPortal_Create assigns nothing.
        /// </summary>
        [lite.Column]
        [lite.PK]
        [DataObjectField(true, true)]
        public System.Guid ID
        {
            get { return GetProperty<System.Guid>(IDProperty); }
            set { SetProperty<System.Guid>(IDProperty, value); }
        }


		[lite.Column]
        public String Name
        {
            get { return GetProperty<string>(NameProperty); }
            set { SetProperty<string>(NameProperty, value); }
        }


		/// <summary>
		/// Held as text of at most 10 characters; no rule checks its format or that it comes before
		/// EndTime.
		/// </summary>
		[lite.Column]
        public String BeginTime
        {
            get { return GetProperty<string>(BeginTimeProperty); }
            set { SetProperty<string>(BeginTimeProperty, value); }
        }


		[lite.Column]
        public String EndTime
        {
            get { return GetProperty<string>(EndTimeProperty); }
            set { SetProperty<string>(EndTimeProperty, value); }
        }


		/// <summary>
		/// Limited to a single character by the rules below.
		/// </summary>
		[lite.Column]
        public String WorkDateType
        {
            get { return GetProperty<string>(WorkDateTypeProperty); }
            set { SetProperty<string>(WorkDateTypeProperty, value); }
        }


		/// <summary>
		/// Stored independently of BeginTime and EndTime; nothing here derives it from them, and no
		/// rule checks it.
		/// </summary>
		[lite.Column]
        public Decimal TimeLength
        {
            get { return GetProperty<decimal>(TimeLengthProperty); }
            set { SetProperty<decimal>(TimeLengthProperty, value); }
        }


		/// <summary>
		/// The four audit fields have no rules and are not set by New; unset dates read as
		/// DateTime.MinValue.
		/// </summary>
		[lite.Column]
        public System.Guid EditWho
        {
            get { return GetProperty<System.Guid>(EditWhoProperty); }
            set { SetProperty<System.Guid>(EditWhoProperty, value); }
        }


		[lite.Column]
        public System.DateTime EditDate
        {
            get { return GetProperty<System.DateTime>(EditDateProperty); }
            set { SetProperty<System.DateTime>(EditDateProperty, value); }
        }


		[lite.Column]
        public System.Guid AddUser
        {
            get { return GetProperty<System.Guid>(AddUserProperty); }
            set { SetProperty<System.Guid>(AddUserProperty, value); }
        }


		[lite.Column]
        public System.DateTime AddTime
        {
            get { return GetProperty<System.DateTime>(AddTimeProperty); }
            set { SetProperty<System.DateTime>(AddTimeProperty, value); }
        }


		/// <summary>
		/// Required text, up to 50 characters.
		/// </summary>
		[lite.Column]
        public String IsWeekend
        {
            get { return GetProperty<string>(IsWeekendProperty); }
            set { SetProperty<string>(IsWeekendProperty, value); }
        }


		#endregion
        
		#region Validation Rules

        /// <summary>
        /// Only the five text fields have rules: Name at most 50, BeginTime and EndTime at most 10,
        /// WorkDateType 1, IsWeekend 50, and all are required.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "Name");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "BeginTime");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BeginTime", 10));
            ValidationRules.AddRule(CommonRules.StringRequired, "EndTime");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EndTime", 10));
            ValidationRules.AddRule(CommonRules.StringRequired, "WorkDateType");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("WorkDateType", 1));

            ValidationRules.AddRule(CommonRules.StringRequired, "IsWeekend");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IsWeekend", 50));
		}
        
		#endregion
        
		#region Factory Methods

		public wkWorkTime()
        { }

        /// <summary>
        /// Creation runs locally and checks rules at once, so a new object reports its
        /// required-string rules as broken until those fields are set.
        /// </summary>
        public static wkWorkTime New()
        {
            return DataPortal.Create<wkWorkTime>();
        }

        /// <summary>
        /// The key is wrapped in a criteria object for the data portal.
        /// </summary>
        public static wkWorkTime Get(System.Guid ID)
        {
            return DataPortal.Fetch<wkWorkTime>(new SingleLazyCriteria<wkWorkTime, System.Guid>(ID, false));
        }

        public static void Delete(System.Guid ID)
        {
            DataPortal.Delete<wkWorkTime>(ID);
        }

        #endregion
        
        #region Data Access

        [RunLocal]
        protected override void DataPortal_Create()
        {            
            	
			ValidationRules.CheckRules();
        }

        /// <summary>
        /// Fills all eleven registered properties with LoadProperty, so the object is not marked
        /// dirty by the load and no rules run during it.
        /// </summary>
        private void DataPortal_Fetch(System.Guid ID)
        {
        
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {

                var db = DbFactory.Instance.GetDb(ctx.Connection);
				IQuery q = db.Query();
				q.Constrain("ID").Equal(ID);
				// The first row for the ID is used, so the fetch expects at least one match.
				var data = db.Select<wkWorkTime>(q)[0];
            

                        LoadProperty<System.Guid>(IDProperty, data.ID);
						LoadProperty<string>(NameProperty, data.Name);
						LoadProperty<string>(BeginTimeProperty, data.BeginTime);
						LoadProperty<string>(EndTimeProperty, data.EndTime);
						LoadProperty<string>(WorkDateTypeProperty, data.WorkDateType);
						LoadProperty<decimal>(TimeLengthProperty, data.TimeLength);
						LoadProperty<System.Guid>(EditWhoProperty, data.EditWho);
						LoadProperty<System.DateTime>(EditDateProperty, data.EditDate);
						LoadProperty<System.Guid>(AddUserProperty, data.AddUser);
						LoadProperty<System.DateTime>(AddTimeProperty, data.AddTime);
						LoadProperty<string>(IsWeekendProperty, data.IsWeekend);
						
            }
        }

        /// <summary>
        /// The delete runs inside a TransactionScope.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }

        #endregion

        /// <summary>
        /// Each registration name must match its property name and the strings used in
        /// AddBusinessRules.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(wkWorkTime), new PropertyInfo<System.Guid>("ID"));
        private static PropertyInfo<string> NameProperty = RegisterProperty<string>(typeof(wkWorkTime), new PropertyInfo<string>("Name"));
        private static PropertyInfo<string> BeginTimeProperty = RegisterProperty<string>(typeof(wkWorkTime), new PropertyInfo<string>("BeginTime"));
        private static PropertyInfo<string> EndTimeProperty = RegisterProperty<string>(typeof(wkWorkTime), new PropertyInfo<string>("EndTime"));
        private static PropertyInfo<string> WorkDateTypeProperty = RegisterProperty<string>(typeof(wkWorkTime), new PropertyInfo<string>("WorkDateType"));
        private static PropertyInfo<decimal> TimeLengthProperty = RegisterProperty<decimal>(typeof(wkWorkTime), new PropertyInfo<decimal>("TimeLength"));
        private static PropertyInfo<System.Guid> EditWhoProperty = RegisterProperty<System.Guid>(typeof(wkWorkTime), new PropertyInfo<System.Guid>("EditWho"));
        private static PropertyInfo<System.DateTime> EditDateProperty = RegisterProperty<System.DateTime>(typeof(wkWorkTime), new PropertyInfo<System.DateTime>("EditDate"));
        private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(wkWorkTime), new PropertyInfo<System.Guid>("AddUser"));
        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(wkWorkTime), new PropertyInfo<System.DateTime>("AddTime"));
        private static PropertyInfo<string> IsWeekendProperty = RegisterProperty<string>(typeof(wkWorkTime), new PropertyInfo<string>("IsWeekend"));
    }
}
