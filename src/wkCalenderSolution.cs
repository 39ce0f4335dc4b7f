/*
 * Maps a row of the wkCalenderSolution table to a CSLA business object with a name, a BeginYear
 * and EndYear pair, who added it and when, and an isDefault flag. Each property is backed by a
 * statically registered PropertyInfo, and only Name has rules. The static New, Get and Delete
 * methods go through the DataPortal, and Fetch loads the row that matches ID over the "ConnString"
 * connection with the lite query API, copying the seven values in with LoadProperty.
 */
using System;
using System.Data;
using System.Linq;
using BRARORIA.DBModule;
using lite;
using OpenExpressApp.ORM;
using Csla;
using Csla.Core;
using Csla.Validation;
using Csla.Data;
using System.Data.SqlClient;

namespace BRARORIA.EHR.Library {
    //**********************************
    // wkCalenderSolution
    // ID:Guid
    // Name:string
    // BeginYear:int
    // EndYear:int
    // AddUser:Guid
    // AddTime:DateTime
    // isDefault:bool
    //**********************************
    [Serializable()]
    [BRARORIA.DBModule.Table("wkCalenderSolution","ID")]
    [lite.Table(Name="wkCalenderSolution")]
    public class wkCalenderSolution : BaseEntity {
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(wkCalenderSolution),new PropertyInfo<System.Guid>("ID"));
        [System.ComponentModel.DataObjectField(true,true)]
        [lite.Column()]
        [lite.PK()]
        public System.Guid ID {
           get {
               return GetProperty<System.Guid>(IDProperty);
           }
            set {
                SetProperty<System.Guid>(IDProperty,value);
		    }
        }

        private static PropertyInfo<string> NameProperty = RegisterProperty<string>(typeof(wkCalenderSolution),new PropertyInfo<string>("Name"));
        [lite.Column()]
        public string Name {
           get {
               return GetProperty<string>(NameProperty);
           }
            set {
                SetProperty<string>(NameProperty,value);
		    }
        }

        /// <summary>
        /// No rule relates BeginYear to EndYear, so an EndYear smaller than BeginYear is accepted
        /// as given.
        /// </summary>
        private static PropertyInfo<int> BeginYearProperty = RegisterProperty<int>(typeof(wkCalenderSolution),new PropertyInfo<int>("BeginYear"));
        [lite.Column()]
        public int BeginYear {
           get {
               return GetProperty<int>(BeginYearProperty);
           }
            set {
                SetProperty<int>(BeginYearProperty,value);
		    }
        }

        private static PropertyInfo<int> EndYearProperty = RegisterProperty<int>(typeof(wkCalenderSolution),new PropertyInfo<int>("EndYear"));
        [lite.Column()]
        public int EndYear {
           get {
               return GetProperty<int>(EndYearProperty);
           }
            set {
                SetProperty<int>(EndYearProperty,value);
		    }
        }

        /// <summary>
        /// DataPortal_Create does not fill AddUser or AddTime; they hold only what a caller sets or
        /// what Fetch loads.
        /// </summary>
        private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(wkCalenderSolution),new PropertyInfo<System.Guid>("AddUser"));
        [lite.Column()]
        public System.Guid AddUser {
           get {
               return GetProperty<System.Guid>(AddUserProperty);
           }
            set {
                SetProperty<System.Guid>(AddUserProperty,value);
		    }
        }

        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(wkCalenderSolution),new PropertyInfo<System.DateTime>("AddTime"));
        [lite.Column()]
        public System.DateTime AddTime {
           get {
               return GetProperty<System.DateTime>(AddTimeProperty);
           }
            set {
                SetProperty<System.DateTime>(AddTimeProperty,value);
		    }
        }

        /// <summary>
        /// The lowercase name "isDefault" is used by the registration, the property and
        /// DataPortal_Fetch, so renaming it means changing all three together.
        /// </summary>
        private static PropertyInfo<bool> isDefaultProperty = RegisterProperty<bool>(typeof(wkCalenderSolution),new PropertyInfo<bool>("isDefault"));
        [lite.Column()]
        public bool isDefault {
           get {
               return GetProperty<bool>(isDefaultProperty);
           }
            set {
                SetProperty<bool>(isDefaultProperty,value);
		    }
        }

        /// <summary>
        /// Name is the only validated property: an empty Name fails StringRequired, and a
        /// 51-character Name fails the 50-character limit.
        /// </summary>
        protected override void AddBusinessRules ()
        {
            ValidationRules.AddRule(CommonRules.StringRequired,"Name");
            ValidationRules.AddRule(CommonRules.StringMaxLength,new CommonRules.MaxLengthRuleArgs("Name",50));

        }

        /// <summary>
        /// 建构函数
        /// </summary>
		public wkCalenderSolution ()
        {
        }

        public static wkCalenderSolution New()
        {
            return DataPortal.Create<wkCalenderSolution>();
        }

        public static wkCalenderSolution Get(System.Guid ID)
        {
            return DataPortal.Fetch<wkCalenderSolution>(new SingleLazyCriteria<wkCalenderSolution,System.Guid>(ID, false));
        }

        public static void Delete(System.Guid ID)
        {
            DataPortal.Delete<wkCalenderSolution>(ID);
        }

        /// <summary>
        /// Runs on the calling side. CheckRules evaluates both Name rules at once, so a new object
        /// starts out invalid until a Name of 1 to 50 characters is set.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Gets the "ConnString" connection through ConnectionManager, queries for rows whose ID
        /// equals the key, and takes only the first row returned, which assumes one exists. Its
        /// seven values are copied in with LoadProperty, so the object is not marked dirty and no
        /// rules run.
        /// </summary>
        private void DataPortal_Fetch(System.Guid ID)
        {
            using(var mgr = ConnectionManager<SqlConnection>.GetManager("ConnString")) {
                IDb db = DbFactory.Instance.GetDb(mgr.Connection);
                IQuery query = db.Query();
                query.Constrain("ID").Equal(ID);
                wkCalenderSolution data = db.Select<wkCalenderSolution>(query)[0];
                LoadProperty<System.Guid>(IDProperty,data.ID);
                LoadProperty<string>(NameProperty,data.Name);
                LoadProperty<int>(BeginYearProperty,data.BeginYear);
                LoadProperty<int>(EndYearProperty,data.EndYear);
                LoadProperty<System.Guid>(AddUserProperty,data.AddUser);
                LoadProperty<System.DateTime>(AddTimeProperty,data.AddTime);
                LoadProperty<bool>(isDefaultProperty,data.isDefault);
        }
        }

        /// <summary>
        /// TransactionScope makes the delete commit or roll back as one unit.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Reads the key without an authorization check and hands it to the delete routine that
            // the static Delete also reaches.
            DataPortal_Delete(ReadProperty<System.Guid>(IDProperty));
        }
    }
}
