using System;
using System.Linq;
using System.ComponentModel;
using Csla;
using Csla.Data;
using Csla.Validation;
using lite.linq;
using lite;
using BRARORIA.Common;
using BRARORIA.DBModule;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using OpenExpressApp.ORM;

namespace BRARORIA.EHR.Library
{
    #region wkSchedule

    /// <summary>
    /// wkSchedule (editable child object).<br/>
    /// This is a generated <see cref="wkSchedule"/> business object.
    /// </summary>
    /// <remarks>
    /// This class is an editable child object.
    /// </remarks>
    /// WkScheduleList
    [global::System.Serializable]
     [lite.Table(Name = "wkSchedule")]
    [BRARORIA.DBModule.Table("wkSchedule", "ScheduleID")]
    public class wkSchedule : BaseEntity
    {

        #region Properties

        /// <summary>
        /// Gets or sets the ScheduleID.
        /// </summary>
        /// <value>The ScheduleID.</value>
        [DataObjectField(true, true)]
        [PK]
        [lite.Column]
        public Guid ScheduleID
        {
            get { return GetProperty(ScheduleIDProperty); }
            set { SetProperty(ScheduleIDProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the ScheduleSubject.
        /// </summary>
        /// <value>The ScheduleSubject.</value>
        [lite.Column]
        public string ScheduleSubject
        {
            get { return GetProperty(ScheduleSubjectProperty); }
            set { SetProperty(ScheduleSubjectProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the ScheduleLocation.
        /// </summary>
        /// <value>The ScheduleLocation.</value>
        [lite.Column]
        public string ScheduleLocation
        {
            get { return GetProperty(ScheduleLocationProperty); }
            set { SetProperty(ScheduleLocationProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the ScheduleDescription.
        /// </summary>
        /// <value>The ScheduleDescription.</value>
        [lite.Column]
        public string ScheduleDescription
        {
            get { return GetProperty(ScheduleDescriptionProperty); }
            set { SetProperty(ScheduleDescriptionProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the ScheduleType.
        /// </summary>
        /// <value>The ScheduleType.</value>
        [lite.Column]
        public int ScheduleType
        {
            get { return GetProperty(ScheduleTypeProperty); }
            set { SetProperty(ScheduleTypeProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the StartTime.
        /// </summary>
        /// <value>The StartTime.</value>
        [lite.Column]
        public DateTime StartTime
        {
            get { return GetProperty(StartTimeProperty); }
            set { SetProperty(StartTimeProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the EndTime.
        /// </summary>
        /// <value>The EndTime.</value>
        [lite.Column]
        public DateTime EndTime
        {
            get { return GetProperty(EndTimeProperty); }
            set { SetProperty(EndTimeProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the IsAllDayEvent.
        /// </summary>
        /// <value>The IsAllDayEvent.</value>
        [lite.Column]
        public bool IsAllDayEvent
        {
            get { return GetProperty(IsAllDayEventProperty); }
            set { SetProperty(IsAllDayEventProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the ScheduleColor.
        /// </summary>
        /// <value>The ScheduleColor.</value>
        [lite.Column]
        public string ScheduleColor
        {
            get { return GetProperty(ScheduleColorProperty); }
            set { SetProperty(ScheduleColorProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the Attendees.
        /// </summary>
        /// <value>The Attendees.</value>
        [lite.Column]
        public string Attendees
        {
            get { return GetProperty(AttendeesProperty); }
            set { SetProperty(AttendeesProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the AttendeeNames.
        /// </summary>
        /// <value>The AttendeeNames.</value>
        [lite.Column]
        public string AttendeeNames
        {
            get { return GetProperty(AttendeeNamesProperty); }
            set { SetProperty(AttendeeNamesProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the OtherAttendee.
        /// </summary>
        /// <value>The OtherAttendee.</value>
        [lite.Column]
        public string OtherAttendee
        {
            get { return GetProperty(OtherAttendeeProperty); }
            set { SetProperty(OtherAttendeeProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the AddUser.
        /// </summary>
        /// <value>The AddUser.</value>
        [lite.Column]
        public Guid AddUser
        {
            get { return GetProperty(AddUserProperty); }
            set { SetProperty(AddUserProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the AddTime.
        /// </summary>
        /// <value>The AddTime.</value>
        [lite.Column]
        public DateTime AddTime
        {
            get { return GetProperty(AddTimeProperty); }
            set { SetProperty(AddTimeProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets the DeptIdOrEmpId.
        /// </summary>
        /// <value>The DeptIdOrEmpId.</value>
        [lite.Column]
        public Guid DeptIdOrEmpId
        {
            get { return GetProperty(DeptIdOrEmpIdProperty); }
            set { SetProperty(DeptIdOrEmpIdProperty, value); }
        }

        /// <summary>
        /// Registrations must match the property names exactly. The DateTime and Guid fields here
        /// have no rules attached.
        /// </summary>
        private static PropertyInfo<Guid> ScheduleIDProperty = RegisterProperty<Guid>(typeof(wkSchedule), new PropertyInfo<Guid>("ScheduleID"));
        private static PropertyInfo<string> ScheduleSubjectProperty = RegisterProperty<string>(typeof(wkSchedule), new PropertyInfo<string>("ScheduleSubject"));
        private static PropertyInfo<string> ScheduleLocationProperty = RegisterProperty<string>(typeof(wkSchedule), new PropertyInfo<string>("ScheduleLocation"));
        private static PropertyInfo<string> ScheduleDescriptionProperty = RegisterProperty<string>(typeof(wkSchedule), new PropertyInfo<string>("ScheduleDescription"));
        private static PropertyInfo<int> ScheduleTypeProperty = RegisterProperty<int>(typeof(wkSchedule), new PropertyInfo<int>("ScheduleType"));
        private static PropertyInfo<DateTime> StartTimeProperty = RegisterProperty<DateTime>(typeof(wkSchedule), new PropertyInfo<DateTime>("StartTime"));
        private static PropertyInfo<DateTime> EndTimeProperty = RegisterProperty<DateTime>(typeof(wkSchedule), new PropertyInfo<DateTime>("EndTime"));
        private static PropertyInfo<bool> IsAllDayEventProperty = RegisterProperty<bool>(typeof(wkSchedule), new PropertyInfo<bool>("IsAllDayEvent"));
        private static PropertyInfo<string> ScheduleColorProperty = RegisterProperty<string>(typeof(wkSchedule), new PropertyInfo<string>("ScheduleColor"));
        private static PropertyInfo<string> AttendeesProperty = RegisterProperty<string>(typeof(wkSchedule), new PropertyInfo<string>("Attendees"));
        private static PropertyInfo<string> AttendeeNamesProperty = RegisterProperty<string>(typeof(wkSchedule), new PropertyInfo<string>("AttendeeNames"));
        private static PropertyInfo<string> OtherAttendeeProperty = RegisterProperty<string>(typeof(wkSchedule), new PropertyInfo<string>("OtherAttendee"));
        private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(wkSchedule), new PropertyInfo<Guid>("AddUser"));
        private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(wkSchedule), new PropertyInfo<DateTime>("AddTime"));
        private static PropertyInfo<Guid> DeptIdOrEmpIdProperty = RegisterProperty<Guid>(typeof(wkSchedule), new PropertyInfo<Guid>("DeptIdOrEmpId"));
        #endregion

        #region Validation Rules

        /// <summary>
        /// Adds the validation rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Seven text fields are required, including all three attendee fields. A schedule with
            // no other attendee still needs a non-empty OtherAttendee to be valid.
            ValidationRules.AddRule(CommonRules.StringRequired, "ScheduleSubject");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ScheduleSubject", 100));
										
			ValidationRules.AddRule(CommonRules.StringRequired, "ScheduleLocation");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ScheduleLocation", 200));
										
			ValidationRules.AddRule(CommonRules.StringRequired, "ScheduleDescription");
            // The description, attendee and attendee-name fields share a 255-character limit. For
            // example, a 256-character Attendees string breaks the rule.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ScheduleDescription", 255));
										
			ValidationRules.AddRule(CommonRules.StringRequired, "ScheduleColor");
            // ScheduleColor is limited to 20 characters, far shorter than the other text fields.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ScheduleColor", 20));
										
			// Attendees and AttendeeNames are validated separately, so the rules do not enforce
			// that the two lists correspond to each other.
			ValidationRules.AddRule(CommonRules.StringRequired, "Attendees");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Attendees", 255));
										
			ValidationRules.AddRule(CommonRules.StringRequired, "AttendeeNames");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AttendeeNames", 255));
										
			ValidationRules.AddRule(CommonRules.StringRequired, "OtherAttendee");
            // No rule compares StartTime with EndTime, so an end before the start passes
            // validation.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("OtherAttendee", 255));
								
			
        }
		#endregion
		#region Factory Methods

        /// <summary>
        ///  新建wkSchedule.
        /// </summary>
        /// <returns>A reference to the created <see cref="wkSchedule"/> object.</returns>
        public static wkSchedule New()
        {
            // Creation through the data portal runs DataPortal_Create, which checks the seven
            // required strings at once.
            return DataPortal.Create<wkSchedule>();
        }

        /// <summary>
        /// Factory method. Loads a <see cref="wkSchedule"/> object from the database.
        /// </summary>
        /// <param name="ScheduleID">The ScheduleID.</param>
        /// <returns>A reference to the fetched <see cref="wkSchedule"/> object.</returns>

        public static wkSchedule Get(Guid ScheduleID)
        {
            // The ScheduleID travels in the criteria object and reaches DataPortal_Fetch as a
            // Guid.
            return DataPortal.Fetch<wkSchedule>(new SingleLazyCriteria<wkSchedule, Guid>(ScheduleID, false));
        }

        /// <summary>
        /// Factory method. Deletes a <see cref="wkSchedule"/> object, based on given parameters.
        /// </summary>
        /// <param name="ScheduleID">The ScheduleID of the object to delete.</param>
        public static void Delete(Guid ScheduleID)
        {
            DataPortal.Delete<wkSchedule>(ScheduleID);
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="wkSchedule"/> class.
        /// </summary>
        /// <remarks> Do not use to create a Csla object. Use factory methods instead.</remarks>
        public wkSchedule()
        {
        }

        #endregion


        #region Data Access

        /// <summary>
        /// Creates a new child object.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // With all required strings empty, a new schedule starts invalid. It cannot report
            // itself valid until every required field is filled.
            ValidationRules.CheckRules();
        }


        /// <summary>
        /// Load child object data.
        /// </summary>
        /// <param name="ScheduleID">The ScheduleID.</param>
        private void DataPortal_Fetch(Guid ScheduleID)
        {
            // The manager reuses an open connection registered under the same name and disposes of
            // it at the end of the block.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb _db = DbFactory.Instance.GetDb(ctx.Connection);
                var query = _db.Query();
                // The constraint is on the primary key column, so one row at most can match.
                query.Constrain("ScheduleID").Equal(ScheduleID);
                // An unknown ScheduleID yields no rows, and taking the first element fails at this
                // point.
                var entity = _db.Select<wkSchedule>(query)[0];
                // Values are loaded without rule checks or dirty marking, so a stored schedule
                // that breaks a current rule still loads; its rules are not re-run during the
                // fetch.
                LoadProperty(ScheduleIDProperty, entity.ScheduleID);
                LoadProperty(ScheduleSubjectProperty, entity.ScheduleSubject);
                LoadProperty(ScheduleLocationProperty, entity.ScheduleLocation);
                LoadProperty(ScheduleDescriptionProperty, entity.ScheduleDescription);
                LoadProperty(ScheduleTypeProperty, entity.ScheduleType);
                LoadProperty(StartTimeProperty, entity.StartTime);
                LoadProperty(EndTimeProperty, entity.EndTime);
                LoadProperty(IsAllDayEventProperty, entity.IsAllDayEvent);
                LoadProperty(ScheduleColorProperty, entity.ScheduleColor);
                LoadProperty(AttendeesProperty, entity.Attendees);
                LoadProperty(AttendeeNamesProperty, entity.AttendeeNames);
                LoadProperty(OtherAttendeeProperty, entity.OtherAttendee);
                LoadProperty(AddUserProperty, entity.AddUser);
                // AddUser and AddTime are loaded as stored; nothing in this class sets them on
                // creation.
                LoadProperty(AddTimeProperty, entity.AddTime);
                LoadProperty(DeptIdOrEmpIdProperty, entity.DeptIdOrEmpId);
            }
        }
       

        /// <summary>
        /// Self delete.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The delete runs inside a TransactionScope, so partial work is rolled back if it
            // fails.
            DataPortal_Delete(ScheduleIDProperty);
        }


        #endregion
    }
			
	#endregion
}
