/*
 * Defines a CSLA business object for one row of the DeptInfo table, mapped by two table attributes
 * with Id as the key. Each public property reads and writes a value held by CSLA under a static
 * PropertyInfo registered at the end of the class. New creates an instance through the data portal
 * and checks the Bmname rules at once. Get reaches DataPortal_Fetch, which queries the row by Id
 * through the lite ORM on the "ConnString" connection and copies its columns into this instance.
 * Delete passes the id string to the data portal as criteria.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using Csla;
using Csla.Data;
using Csla.Validation;
using lite;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// DeptInfo 
    /// </summary>
    [Serializable]
    [lite.Table(Name = "DeptInfo")]
    [BRARORIA.DBModule.Table("DeptInfo", "Id")]
    public class DeptInfo : BaseEntity
    {
        /// <summary>
        /// Id
        /// </summary>
        [PK]
        [Column]
        public int Id
        {
            // GetProperty returns the value stored under IdProperty, and every mapped property
            // below follows the same pattern. The string given to each PropertyInfo is the name
            // that rules and change notices use, so renaming a property means changing that string
            // too.
            get { return GetProperty(IdProperty); }
            // Unlike the LoadProperty calls in DataPortal_Fetch, SetProperty runs the rules
            // registered for the property and marks the object changed.
            set { SetProperty(IdProperty, value); }
        }

        /// <summary>
        /// Gsid
        /// </summary>
        [Column]
        public int Gsid
        {
            get { return GetProperty(GsidProperty); }
            set { SetProperty(GsidProperty, value); }
        }

        /// <summary>
        /// Read-only pair of the two integer keys, rebuilt on every read, so Id 12 with Gsid 3
        /// gives "12|3". It has no [Column] attribute and no registered PropertyInfo, and
        /// DataPortal_Fetch does not load it.
        /// </summary>
        public string IdAndGsId
        {
            get { return Id + "|" + Gsid; }
        }

        /// <summary>
        /// Bmname
        /// </summary>
        [Column]
        public string Bmname
        {
            get { return GetProperty(BmnameProperty); }
            set { SetProperty(BmnameProperty, value); }
        }

        /// <summary>
        /// Bmcdate
        /// </summary>
        [Column]
        public string Bmcdate
        {
            get { return GetProperty(BmcdateProperty); }
            set { SetProperty(BmcdateProperty, value); }
        }

        /// <summary>
        /// Bmunitid
        /// </summary>
        [Column]
        public string Bmunitid
        {
            get { return GetProperty(BmunitidProperty); }
            set { SetProperty(BmunitidProperty, value); }
        }

        /// <summary>
        /// Bmfzr
        /// </summary>
        [Column]
        public string Bmfzr
        {
            get { return GetProperty(BmfzrProperty); }
            set { SetProperty(BmfzrProperty, value); }
        }

        /// <summary>
        /// Bmtel
        /// </summary>
        [Column]
        public string Bmtel
        {
            get { return GetProperty(BmtelProperty); }
            set { SetProperty(BmtelProperty, value); }
        }

        /// <summary>
        /// Bmfax
        /// </summary>
        [Column]
        public string Bmfax
        {
            get { return GetProperty(BmfaxProperty); }
            set { SetProperty(BmfaxProperty, value); }
        }

        /// <summary>
        /// Bmhelpcode
        /// </summary>
        [Column]
        public string Bmhelpcode
        {
            get { return GetProperty(BmhelpcodeProperty); }
            set { SetProperty(BmhelpcodeProperty, value); }
        }

        /// <summary>
        /// Bmlevel
        /// </summary>
        [Column]
        public string Bmlevel
        {
            get { return GetProperty(BmlevelProperty); }
            set { SetProperty(BmlevelProperty, value); }
        }

        /// <summary>
        /// Upgsid
        /// </summary>
        [Column]
        public int Upgsid
        {
            get { return GetProperty(UpgsidProperty); }
            set { SetProperty(UpgsidProperty, value); }
        }

        /// <summary>
        /// Isvalue
        /// </summary>
        [Column]
        public int Isvalue
        {
            get { return GetProperty(IsvalueProperty); }
            set { SetProperty(IsvalueProperty, value); }
        }

        /// <summary>
        /// Explain
        /// </summary>
        [Column]
        public string Explain
        {
            get { return GetProperty(ExplainProperty); }
            set { SetProperty(ExplainProperty, value); }
        }

        /// <summary>
        /// Userid
        /// </summary>
        [Column]
        public int Userid
        {
            get { return GetProperty(UseridProperty); }
            set { SetProperty(UseridProperty, value); }
        }

        /// <summary>
        /// Addtime
        /// </summary>
        [Column]
        public string Addtime
        {
            get { return GetProperty(AddtimeProperty); }
            set { SetProperty(AddtimeProperty, value); }
        }

        /// <summary>
        /// Bmname is the only property with rules. Every other property accepts any value,
        /// including null strings and zero integers.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Fails for a null or empty Bmname, which is the state of a freshly created object.
            ValidationRules.AddRule(CommonRules.StringRequired, "Bmname");
            // A 51-character name breaks this rule. While any rule is broken the object is
            // invalid, and CSLA refuses to save it.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Bmname", 50));
        }

        /// <summary>
        /// Adds nothing to the base check, so the result is whatever BaseEntity.CheckData returns.
        /// </summary>
        public override string CheckData()
        {
            return base.CheckData();
        }

        #region Factory Methods
        
        /// <summary>
        /// Going through the data portal makes DataPortal_Create run, so the rules are evaluated
        /// before the caller gets the object.
        /// </summary>
        public static DeptInfo New()
        {
            return DataPortal.Create<DeptInfo>();
        }

        /// <summary>
        /// The id string is the criteria for the DataPortal_Fetch overload that takes a string, and
        /// that overload hands it to the Id query unchanged.
        /// </summary>
        public static DeptInfo Get(string id)
        {
            return DataPortal.Fetch<DeptInfo>(id);
        }

        /// <summary>
        /// Deletes by id without fetching first. The data portal looks for a DataPortal_Delete that
        /// accepts the string criteria.
        /// </summary>
        public static void Delete(string id)
        {
            DataPortal.Delete<DeptInfo>(id);
        }
        #endregion

        #region Data Access Portal
        /// <summary>
        /// RunLocal keeps creation on the calling machine, since nothing is read from the database.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Because every rule is evaluated now, a new DeptInfo starts invalid with Bmname null,
            // and a bound UI shows that error before any edit.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(string id)
        {
            // CSLA shares one manager per connection-string name and closes the connection when
            // the last using scope ends, so nested data-portal calls reuse the same connection.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                // Wraps the open ADO.NET connection in the lite ORM database object that runs the
                // query.
                var db = DbFactory.Instance.GetDb(ctx.Connection);
                var q = db.Query();
                // Builds the filter Id = id. The Column and PK attributes on this class drive how
                // the result rows are mapped.
                q.Constrain("Id").Equal(id);

                // The ORM builds a separate DeptInfo from the result. Only the first returned row
                // is used, and any others are ignored.
                var obj = db.Select<DeptInfo>(q)[0];

                // LoadProperty copies each value into this instance without running rules or
                // marking it changed, so a fetched object starts unmodified. Any property left out
                // of this list would stay at its default.
                LoadProperty(IdProperty, obj.Id);
                LoadProperty(GsidProperty, obj.Gsid);
                LoadProperty(BmnameProperty, obj.Bmname);
                LoadProperty(BmcdateProperty, obj.Bmcdate);
                LoadProperty(BmunitidProperty, obj.Bmunitid);
                LoadProperty(BmfzrProperty, obj.Bmfzr);
                LoadProperty(BmtelProperty, obj.Bmtel);
                LoadProperty(BmfaxProperty, obj.Bmfax);
                LoadProperty(BmhelpcodeProperty, obj.Bmhelpcode);
                LoadProperty(BmlevelProperty, obj.Bmlevel);
                LoadProperty(UpgsidProperty, obj.Upgsid);
                LoadProperty(IsvalueProperty, obj.Isvalue);
                LoadProperty(ExplainProperty, obj.Explain);
                LoadProperty(UseridProperty, obj.Userid);
                LoadProperty(AddtimeProperty, obj.Addtime);
            }
        }
        #endregion

        #region propertys
        /// <summary>
        /// Each PropertyInfo is registered once per type, and GetProperty, SetProperty and
        /// LoadProperty all store the value under it. Its name "Id" must stay equal to the
        /// property's name.
        /// </summary>
        private static readonly PropertyInfo<int> IdProperty =
            RegisterProperty<int>(new PropertyInfo<int>("Id"));
        private static readonly PropertyInfo<int> GsidProperty =
            RegisterProperty<int>(new PropertyInfo<int>("Gsid"));
        private static readonly PropertyInfo<string> BmnameProperty =
            RegisterProperty<string>(new PropertyInfo<string>("Bmname"));
        private static readonly PropertyInfo<string> BmcdateProperty =
            RegisterProperty<string>(new PropertyInfo<string>("Bmcdate"));
        private static readonly PropertyInfo<string> BmunitidProperty =
            RegisterProperty<string>(new PropertyInfo<string>("Bmunitid"));
        private static readonly PropertyInfo<string> BmfzrProperty =
            RegisterProperty<string>(new PropertyInfo<string>("Bmfzr"));
        private static readonly PropertyInfo<string> BmtelProperty =
            RegisterProperty<string>(new PropertyInfo<string>("Bmtel"));
        private static readonly PropertyInfo<string> BmfaxProperty =
            RegisterProperty<string>(new PropertyInfo<string>("Bmfax"));
        private static readonly PropertyInfo<string> BmhelpcodeProperty =
            RegisterProperty<string>(new PropertyInfo<string>("Bmhelpcode"));
        private static readonly PropertyInfo<string> BmlevelProperty =
            RegisterProperty<string>(new PropertyInfo<string>("Bmlevel"));
        private static readonly PropertyInfo<int> UpgsidProperty =
            RegisterProperty<int>(new PropertyInfo<int>("Upgsid"));
        private static readonly PropertyInfo<int> IsvalueProperty =
            RegisterProperty<int>(new PropertyInfo<int>("Isvalue"));
        private static readonly PropertyInfo<string> ExplainProperty =
            RegisterProperty<string>(new PropertyInfo<string>("Explain"));
        private static readonly PropertyInfo<int> UseridProperty =
            RegisterProperty<int>(new PropertyInfo<int>("Userid"));
        /// <summary>
        /// Addtime, like Bmcdate, is held as a string rather than a DateTime, so no date parsing or
        /// checking happens at this layer.
        /// </summary>
        private static readonly PropertyInfo<string> AddtimeProperty =
            RegisterProperty<string>(new PropertyInfo<string>("Addtime"));
        #endregion
    }
}
