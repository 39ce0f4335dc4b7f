/*
 * Defines a CSLA business object over V_wkNoScheduling rows keyed by ID. It holds an employee's
 * name and code with department and post details as registered managed properties that the lite
 * ORM maps by column name. New runs a local create that checks all rules. Get routes the key
 * through the data portal to DataPortal_Fetch, which queries by ID and copies the first row into
 * this instance, and Delete sends the key to the data portal. Rules cover the five text columns,
 * while ID and DeptID, both Guids, carry none.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using System.ComponentModel;
using Csla.Validation;
using System.Xml.Serialization;
using lite;
using OpenExpressApp.ORM;
using lite.Exceptions;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 考勤未排班人员呢
    /// </summary>
    [Serializable()]
    [BRARORIA.DBModule.TableAttribute("V_wkNoScheduling", "ID")]
    [lite.TableAttribute(Name = "V_wkNoScheduling")]
    public class V_wkNoScheduling : BRARORIA.DBModule.BaseEntity
    {
        #region 属性定义
        /// <summary>
        /// Static descriptor the field manager uses to locate the ID value; its name must match the
        /// column constrained in DataPortal_Fetch.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_wkNoScheduling), new PropertyInfo<Guid>("ID"));

        /// <summary>
        /// Declares ID as primary key and identity for data-binding components, and PK with lite
        /// Column marks it as the key for the ORM.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [lite.Column]
        [PK]
        public Guid ID
        {
            get { return GetProperty<Guid>(IDProperty); }
            set { SetProperty<Guid>(IDProperty, value); }
        }

        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_wkNoScheduling), new PropertyInfo<string>("CName"));
        [lite.Column]
        public string CName
        {
            get { return GetProperty<string>(CNameProperty); }
            set { SetProperty<string>(CNameProperty, value); }
        }

        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_wkNoScheduling), new PropertyInfo<string>("EmployeeCode"));
        [lite.Column]
        public string EmployeeCode
        {
            get { return GetProperty<string>(EmployeeCodeProperty); }
            set { SetProperty<string>(EmployeeCodeProperty, value); }
        }

        /// <summary>
        /// DeptID has no rule, so an empty Guid is accepted even though DeptName must be filled in.
        /// </summary>
        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_wkNoScheduling), new PropertyInfo<Guid>("DeptID"));
        [lite.Column]
        public Guid DeptID
        {
            get { return GetProperty<Guid>(DeptIDProperty); }
            set { SetProperty<Guid>(DeptIDProperty, value); }
        }

        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_wkNoScheduling), new PropertyInfo<string>("DeptName"));
        [lite.Column]
        public string DeptName
        {
            get { return GetProperty<string>(DeptNameProperty); }
            set { SetProperty<string>(DeptNameProperty, value); }
        }

        /// <summary>
        /// DeptPath is plain text limited to 50 characters, and nothing here splits it or checks
        /// its structure.
        /// </summary>
        private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_wkNoScheduling), new PropertyInfo<string>("DeptPath"));
        [lite.Column]
        public string DeptPath
        {
            get { return GetProperty<string>(DeptPathProperty); }
            set { SetProperty<string>(DeptPathProperty, value); }
        }

        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_wkNoScheduling), new PropertyInfo<string>("PostName"));
        [lite.Column]
        public string PostName
        {
            get { return GetProperty<string>(PostNameProperty); }
            set { SetProperty<string>(PostNameProperty, value); }
        }

        #endregion

        #region 业务规则
        protected override void AddBusinessRules()
        {
            // CName must be non-empty and at most 20 characters, so a 21-character name leaves
            // IsValid false.
            base.ValidationRules.AddRule(CommonRules.StringRequired, "CName");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName", 20));

            // EmployeeCode has the same 20-character limit, enforced on text length only and not
            // on any format.
            base.ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));

            // DeptName, DeptPath and PostName each allow up to 50 characters and reject empty
            // text.
            base.ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));

            base.ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath", 50));

            base.ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));

        }
        #endregion

        #region 构造函数

        public V_wkNoScheduling()
        {
        }


        #endregion

        #region Factory Methods
        /// <summary>
        /// Factory method. Creates a new <see cref="V_wkNoScheduling"/> object.
        /// </summary>
        /// <returns>A reference to the created <see cref="V_wkNoScheduling"/> object.</returns>
        public static V_wkNoScheduling New()
        {
            // Runs DataPortal_Create, which RunLocal keeps on the calling machine.
            return DataPortal.Create<V_wkNoScheduling>();
        }

        /// <summary>
        /// Factory method. Loads a <see cref="V_wkNoScheduling"/> object.
        /// </summary>
        /// <returns>A reference to the fetched <see cref="V_wkNoScheduling"/> object.</returns>
        public static V_wkNoScheduling Get(Guid ID)
        {
            // Wraps the key in a SingleLazyCriteria and asks the data portal for the loaded
            // object.
            return DataPortal.Fetch<V_wkNoScheduling>(new SingleLazyCriteria<V_wkNoScheduling, Guid>(ID, false));
        }

        /// <summary>
        /// Factory method. Deletes a <see cref="V_wkNoScheduling"/> object, based on given parameters.
        /// </summary>
        /// <param name="ID">The ID of the object to delete.</param>

        public static void Delete(Guid ID)
        {
            // Deletes by key through the data portal without fetching the object first.
            DataPortal.Delete<V_wkNoScheduling>(ID);
        }
        #endregion

        #region DataPortal Override Methods
        /// <summary>
        /// DataPortal_Create override method.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Checking every rule at creation flags the new object as invalid until its five
            // required text columns are set.
            ValidationRules.CheckRules();

        }

        /// <summary>
        /// Loads an instance of the <see cref="V_wkNoScheduling"/> class.
        /// </summary>
        private void DataPortal_Fetch(Guid ID)
        {
            // GetManager shares an open connection under the ConnString name, and the using block
            // ends this use once the row is copied.
            using (ConnectionManager<SqlConnection> cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery q = db.Query();
                q.Constrain("ID").Equal(ID);
                // Only the first row returned is read; an empty result makes the zero index throw
                // before any property is set.
                V_wkNoScheduling data = db.Select<V_wkNoScheduling>(q)[0];
                // LoadProperty writes each value without the setter's validation, so the object
                // mirrors the row as stored.
                LoadProperty<Guid>(IDProperty, data.ID);
                LoadProperty<string>(CNameProperty, data.CName);
                LoadProperty<string>(EmployeeCodeProperty, data.EmployeeCode);
                LoadProperty<Guid>(DeptIDProperty, data.DeptID);
                LoadProperty<string>(DeptNameProperty, data.DeptName);
                LoadProperty<string>(DeptPathProperty, data.DeptPath);
                LoadProperty<string>(PostNameProperty, data.PostName);
            }
        }


        /// <summary>
        /// DataPortal_DeleteSelf override method.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Runs inside a TransactionScope, so the forwarded delete succeeds or rolls back as a
            // whole.
            DataPortal_Delete(IDProperty);
        }

        #endregion
    }
}
