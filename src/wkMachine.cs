/*
 * Wraps one row of the wkMachine table as a CSLA business object with five managed values keyed by
 * ID. New evaluates all rules without touching the database. Get lets DataPortal_Fetch load the
 * row with the matching ID through LoadProperty, and Delete passes only the key to the data
 * portal. All four string values are required and length-limited.
 */
using System;
using System.Linq;
using Csla;
using Csla.Core.FieldManager;
using Csla.Data;
using Csla.Validation;
using BRARORIA.DBModule;
using lite;
using System.Data;
using System.Data.SqlClient;
using OpenExpressApp.ORM;
using OpenExpressApp;
//Library结尾的名称为强类型BO
namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 考勤机表
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.TableAttribute("wkMachine", "ID")]
    [lite.TableAttribute(Name = "wkMachine")]
    public class wkMachine : BaseEntity
    {
        #region Business Methods


        /// <summary>
        /// Registered name strings must equal the property names, because AddBusinessRules attaches
        /// rules by those names.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(wkMachine), new PropertyInfo<System.Guid>("ID"));
        /// <summary>
        /// 主键ID
        /// </summary>
        [PKAttribute()]
        [ColumnAttribute()]
        [System.ComponentModel.DataObjectField(true, true)]
        public System.Guid ID
        {
            get { return GetProperty<System.Guid>(IDProperty); }
            set { SetProperty<System.Guid>(IDProperty, value); }
        }

        private static PropertyInfo<string> MachineNameProperty = RegisterProperty<string>(typeof(wkMachine), new PropertyInfo<string>("MachineName"));
        /// <summary>
        /// 考勤机
        /// </summary>
        [ColumnAttribute()]
        public string MachineName
        {
            get { return GetProperty<string>(MachineNameProperty); }
            set { SetProperty<string>(MachineNameProperty, value); }
        }

        private static PropertyInfo<string> NoteProperty = RegisterProperty<string>(typeof(wkMachine), new PropertyInfo<string>("Note"));
        /// <summary>
        /// 备注
        /// </summary>
        [ColumnAttribute()]
        public string Note
        {
            get { return GetProperty<string>(NoteProperty); }
            set { SetProperty<string>(NoteProperty, value); }
        }

        private static PropertyInfo<string> MachineNoProperty = RegisterProperty<string>(typeof(wkMachine), new PropertyInfo<string>("MachineNo"));
        /// <summary>
        /// 机号
        /// </summary>
        [ColumnAttribute()]
        public string MachineNo
        {
            get { return GetProperty<string>(MachineNoProperty); }
            set { SetProperty<string>(MachineNoProperty, value); }
        }

        /// <summary>
        /// Its rule accepts up to 500 characters, the widest limit on this type.
        /// </summary>
        private static PropertyInfo<string> MachineAdddressProperty = RegisterProperty<string>(typeof(wkMachine), new PropertyInfo<string>("MachineAdddress"));
        /// <summary>
        /// 机器地址
        /// </summary>
        [ColumnAttribute()]
        public string MachineAdddress
        {
            get { return GetProperty<string>(MachineAdddressProperty); }
            set { SetProperty<string>(MachineAdddressProperty, value); }
        }

        /// <summary>
        /// Note is required like the other strings, so an empty note leaves the object invalid. The
        /// limits are 50 for MachineName and Note, 100 for MachineNo and 500 for MachineAdddress,
        /// so a 51-character name is broken while a 100-character machine number passes.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "MachineName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MachineName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Note");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Note", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "MachineNo");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MachineNo", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "MachineAdddress");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MachineAdddress", 500));
        }
        #endregion
        #region Factory Methods

        /// <summary>
        /// Constructing directly bypasses DataPortal_Create, leaving the required-string rules
        /// unchecked until properties are assigned.
        /// </summary>
        public wkMachine()
        { }

        public static wkMachine New()
        {

            return DataPortal.Create<wkMachine>();
        }

        //Library结尾的名称为强类型BO
        public static wkMachine Get(System.Guid ID)
        {
            return DataPortal.Fetch<wkMachine>(new SingleLazyCriteria<wkMachine, System.Guid>(ID, false));
        }

        public static void Delete(System.Guid ID)
        {
            // Removes by key alone; no instance is fetched first.
            DataPortal.Delete<wkMachine>(ID);
        }
        /// <summary>
        /// The delete runs in a TransactionScope, committing or rolling back as one unit.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            this.DataPortal_Delete(IDProperty);
        }
        /// <summary>
        /// RunLocal keeps creation on the caller's side, as it reads nothing from the database.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Evaluates every rule once, so a new machine reports its four required strings as
            // broken until they are filled.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(System.Guid ID)
        {
            // The connection manager resolves the connection string named ConnString, reuses an
            // open connection of that name within the same context, and closes it when the
            // outermost using ends.
            using (var cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery q = db.Query();
                q.Constrain("ID").Equal(ID);
                // Element 0 of the result is taken as the fetched row.
                wkMachine data = db.Select<wkMachine>(q)[0];
                // LoadProperty bypasses rules and dirty tracking, so the fetched object starts
                // unchanged.
                LoadProperty(IDProperty, data.ID);
                LoadProperty(MachineNameProperty, data.MachineName);
                LoadProperty(NoteProperty, data.Note);
                LoadProperty(MachineNoProperty, data.MachineNo);
                LoadProperty(MachineAdddressProperty, data.MachineAdddress);
            }
        }

        #endregion
    }
}
