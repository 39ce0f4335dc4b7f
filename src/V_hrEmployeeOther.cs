/*
 * Exposes one V_hrEmployeeOther row as a CSLA business object with fifteen columns: names, codes,
 * department and post details, age, join date and status. AddBusinessRules makes each of its nine
 * string properties required and caps its length. The six Guid, int, DateTime and byte properties
 * get no rules. New runs every rule right away, so a freshly created object reports broken rules
 * until the required strings are filled in. Get loads a row through lite by ID and copies each
 * column into the registered slots without marking anything dirty. Delete and DeleteSelf go
 * through the data portal, with DeleteSelf inside a transaction scope.
 */
using System;
using BRARORIA.DBModule;
using Csla;
using Csla.Data;
using Csla.Validation;
using Csla.Serialization;
using System.Data.SqlClient;
using OpenExpressApp.ORM;
using lite;


namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Both table attributes point at V_hrEmployeeOther with ID as the key, one for the
    /// BRARORIA.DBModule layer and one for lite; Serializable lets the data portal carry instances
    /// between client and server.
    /// </summary>
    [global::System.Serializable]
    [BRARORIA.DBModule.TableAttribute("V_hrEmployeeOther", "ID")]
    [lite.TableAttribute(Name = "V_hrEmployeeOther")]
    public class V_hrEmployeeOther : BaseEntity
    {
        /// <summary>
        /// The fifteen registered PropertyInfo fields are the only backing store for the public
        /// properties, and each name string must equal its property name so that rule and change
        /// events line up.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_hrEmployeeOther), new PropertyInfo<Guid>("ID"));
        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeOther), new PropertyInfo<string>("CName"));
        private static PropertyInfo<string> GenderProperty = RegisterProperty<string>(typeof(V_hrEmployeeOther), new PropertyInfo<string>("Gender"));
        /// <summary>
        /// Age is a plain int column that carries no range rule here, so any int value, negative
        /// ones included, is accepted by validation.
        /// </summary>
        private static PropertyInfo<int> AgeProperty = RegisterProperty<int>(typeof(V_hrEmployeeOther), new PropertyInfo<int>("Age"));
        private static PropertyInfo<DateTime> JoinDateProperty = RegisterProperty<DateTime>(typeof(V_hrEmployeeOther), new PropertyInfo<DateTime>("JoinDate"));
        /// <summary>
        /// EmployeeStatus is stored as a byte, so values outside 0 to 255 cannot be set at all, and
        /// no rule narrows the range further.
        /// </summary>
        private static PropertyInfo<byte> EmployeeStatusProperty = RegisterProperty<byte>(typeof(V_hrEmployeeOther), new PropertyInfo<byte>("EmployeeStatus"));
        private static PropertyInfo<string> EmployeeTypeProperty = RegisterProperty<string>(typeof(V_hrEmployeeOther), new PropertyInfo<string>("EmployeeType"));
        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeOther), new PropertyInfo<string>("DeptName"));
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeOther), new PropertyInfo<string>("PostName"));
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_hrEmployeeOther), new PropertyInfo<string>("EmployeeCode"));
        private static PropertyInfo<string> IDCardNOProperty = RegisterProperty<string>(typeof(V_hrEmployeeOther), new PropertyInfo<string>("IDCardNO"));
        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_hrEmployeeOther), new PropertyInfo<Guid>("DeptID"));
        private static PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(V_hrEmployeeOther), new PropertyInfo<Guid>("PostID"));
        private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_hrEmployeeOther), new PropertyInfo<string>("DeptPath"));
        private static PropertyInfo<string> ENameProperty = RegisterProperty<string>(typeof(V_hrEmployeeOther), new PropertyInfo<string>("EName"));

        /// <summary>
        /// DataObjectField(true, true) marks ID as primary key and identity for data-bound
        /// controls, and lite.PK marks the same column as the ORM key used by the fetch filter.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [lite.Column]
        [lite.PK]
        public Guid ID
        {
            get { return GetProperty(IDProperty); }
            // Setting a property through SetProperty marks the object dirty and reruns the rules
            // tied to that property name, so each edit updates validity right away.
            set { SetProperty(IDProperty, value); }
        }

        [lite.Column]
        public string CName
        {
            get { return GetProperty(CNameProperty); }
            set { SetProperty(CNameProperty, value); }
        }

        [lite.Column]
        public string Gender
        {
            get { return GetProperty(GenderProperty); }
            set { SetProperty(GenderProperty, value); }
        }

        [lite.Column]
        public int Age
        {
            get { return GetProperty(AgeProperty); }
            set { SetProperty(AgeProperty, value); }
        }

        [lite.Column]
        public DateTime JoinDate
        {
            get { return GetProperty(JoinDateProperty); }
            set { SetProperty(JoinDateProperty, value); }
        }

        [lite.Column]
        public byte EmployeeStatus
        {
            get { return GetProperty(EmployeeStatusProperty); }
            set { SetProperty(EmployeeStatusProperty, value); }
        }

        [lite.Column]
        public string EmployeeType
        {
            get { return GetProperty(EmployeeTypeProperty); }
            set { SetProperty(EmployeeTypeProperty, value); }
        }

        [lite.Column]
        public string DeptName
        {
            get { return GetProperty(DeptNameProperty); }
            set { SetProperty(DeptNameProperty, value); }
        }

        [lite.Column]
        public string PostName
        {
            get { return GetProperty(PostNameProperty); }
            set { SetProperty(PostNameProperty, value); }
        }

        [lite.Column]
        public string EmployeeCode
        {
            get { return GetProperty(EmployeeCodeProperty); }
            set { SetProperty(EmployeeCodeProperty, value); }
        }

        [lite.Column]
        public string IDCardNO
        {
            get { return GetProperty(IDCardNOProperty); }
            set { SetProperty(IDCardNOProperty, value); }
        }

        [lite.Column]
        public Guid DeptID
        {
            get { return GetProperty(DeptIDProperty); }
            set { SetProperty(DeptIDProperty, value); }
        }

        [lite.Column]
        public Guid PostID
        {
            get { return GetProperty(PostIDProperty); }
            set { SetProperty(PostIDProperty, value); }
        }

        [lite.Column]
        public string DeptPath
        {
            get { return GetProperty(DeptPathProperty); }
            set { SetProperty(DeptPathProperty, value); }
        }

        [lite.Column]
        public string EName
        {
            get { return GetProperty(ENameProperty); }
            set { SetProperty(ENameProperty, value); }
        }
        #region Business Methods

        /// <summary>
        /// 添加新业务规则。
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Each string property gets a pair of rules: StringRequired breaks while the value is
            // unset, and StringMaxLength breaks once the length exceeds the cap; for example, a
            // 20-character CName passes and a 21-character one fails.
            ValidationRules.AddRule(CommonRules.StringRequired, "CName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "Gender");
            // The cap on Gender is 2 characters, so a 1- or 2-character value passes and a
            // 3-character value breaks the rule.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Gender", 2));
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeType");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeType", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "IDCardNO");
            // The cap on IDCardNO is 18: an 18-character value passes, while a 19-character value
            // leaves a broken rule and the object invalid.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IDCardNO", 18));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "EName");
            // Rules are tied to names given as strings, so renaming a property without changing
            // these literals would leave its rules pointing at no property.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EName", 50));
        }

        #endregion


        #region Factory Methods


        /// <summary>
        /// 工厂方法。构建一个新的V_hrEmployeeOther对象。
        /// </summary>
        /// <returns>新构建的V_hrEmployeeOther对象。</returns>
        public static V_hrEmployeeOther New()
        {
            // The data portal calls DataPortal_Create, which checks every rule; the nine required
            // strings all start unset, so the returned object is invalid until each one is set.
            return DataPortal.Create<V_hrEmployeeOther>();
        }

        /// <summary>
        /// 工厂方法。依据ID获取已存在的V_hrEmployeeOther对象。
        /// </summary>
        /// <param name="ID">要获取的V_hrEmployeeOther的ID。</param>
        /// <returns>已存在的V_hrEmployeeOther对象。</returns>
        public static V_hrEmployeeOther Get(Guid ID)
        {
            // The ID goes to the data portal wrapped in a SingleLazyCriteria built with false as
            // its second argument.
            return DataPortal.Fetch<V_hrEmployeeOther>(new SingleLazyCriteria<V_hrEmployeeOther,  Guid>(ID, false));
        }

        /// <summary>
        /// 删除已存在的V_hrEmployeeOther对象。
        /// </summary>
        /// <param name="ID">要删除的V_hrEmployeeOther的ID。</param>
        public static void Delete(Guid ID)
        {
            // The data portal receives only the ID; no instance has to be loaded first to delete
            // it.
            DataPortal.Delete<V_hrEmployeeOther>(ID);
        }

        #endregion


        #region DataAccess

        #region Data Access Portal


        /// <summary>
        /// 当对象被创建的时候调用。为新对象提供一个机会，来装载默认的数据。
        /// 提供这个方法，用于确保对象在创建后总是没有脏数据。
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Running all rules here, rather than waiting for the first edit, is what makes the
            // required-string rules show as broken on a brand-new object.
            ValidationRules.CheckRules();

        }

        /// <summary>
        /// 从数据库中装载对象。
        /// </summary>
        /// <param name="ID">对象的ID</param>
        private void DataPortal_Fetch(Guid ID)
        {
            // GetManager hands out the connection already open under the "ConnString" name in this
            // context, or opens one, and closes it only when the last holder disposes.
            using (var _ConnectionManager = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(_ConnectionManager.Connection);

                IQuery query = db.Query();
                query.Constrain("ID").Equal(ID);

                // lite maps the view row onto a separate V_hrEmployeeOther instance, and only its
                // first row is read; when nothing matches, there is no element at index 0 to read.
                V_hrEmployeeOther e = db.Select<V_hrEmployeeOther>(query)[0];

                // All fifteen columns are copied with LoadProperty, which skips dirty tracking and
                // rule runs, so a fetched object starts unchanged; because of that, a loaded
                // string over its cap still shows as broken only once rules are checked.
                LoadProperty<Guid>(IDProperty, e.ID);LoadProperty<string>(CNameProperty, e.CName);LoadProperty<string>(GenderProperty, e.Gender);LoadProperty<int>(AgeProperty, e.Age);LoadProperty<DateTime>(JoinDateProperty, e.JoinDate);LoadProperty<byte>(EmployeeStatusProperty, e.EmployeeStatus);LoadProperty<string>(EmployeeTypeProperty, e.EmployeeType);LoadProperty<string>(DeptNameProperty, e.DeptName);LoadProperty<string>(PostNameProperty, e.PostName);LoadProperty<string>(EmployeeCodeProperty, e.EmployeeCode);LoadProperty<string>(IDCardNOProperty, e.IDCardNO);LoadProperty<Guid>(DeptIDProperty, e.DeptID);LoadProperty<Guid>(PostIDProperty, e.PostID);LoadProperty<string>(DeptPathProperty, e.DeptPath);LoadProperty<string>(ENameProperty, e.EName);
            }
        }


        #region Transactional

        /// <summary>
        /// 从数据库中删除对象的具体操作。
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Because of the Transactional attribute, this runs inside a System.Transactions
            // TransactionScope, so its database work commits or rolls back together.
            DataPortal_Delete(IDProperty);
        }
        #endregion
        #endregion

        #endregion

    }
}
