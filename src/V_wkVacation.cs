/*
 * A CSLA business object mapped to V_wkVacation carries one row of eighteen columns: names and
 * codes, integer rates, limits, counts and ages, text flags, and who-and-when fields for creation
 * and editing. Every public property reads and writes through a PropertyInfo registered in the
 * static fields, so setters mark the object changed and rerun the rules that AddBusinessRules
 * attaches to all eight string columns. No rule covers the integer, Guid or date columns. The
 * static New, Get and Delete methods reach DataPortal_Create, DataPortal_Fetch and the delete
 * handler through DataPortal. The fetch reads a row by ID and copies each column with
 * LoadProperty, and deletion runs inside a TransactionScope.
 */
using System;
using Csla;
using Csla.Validation;
using lite;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 类V_wkVacation。
    /// </summary>
    [Serializable]
    [Table(Name = "V_wkVacation")]
    [BRARORIA.DBModule.TableAttribute("V_wkVacation", "ID")]
    public class V_wkVacation : BRARORIA.DBModule.BaseEntity
    {
        #region 属性

        /// <summary>
        /// ID
        /// </summary>
        [Column]
        [PK]
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid ID
        {
            // New leaves this key at Guid.Empty because DataPortal_Create sets no values, and it
            // is the only column the fetch query filters on.
            get { return GetProperty<Guid>(IDProperty); }
            set { SetProperty<Guid>(IDProperty, value); }
        }

        /// <summary>
        /// Name
        /// </summary>
        [Column]
        public string Name
        {
            get { return GetProperty<string>(NameProperty); }
            set { SetProperty<string>(NameProperty, value); }
        }

        /// <summary>
        /// Code
        /// </summary>
        [Column]
        public string Code
        {
            get { return GetProperty<string>(CodeProperty); }
            set { SetProperty<string>(CodeProperty, value); }
        }

        /// <summary>
        /// DeductingMoneyRate
        /// </summary>
        [Column]
        public int DeductingMoneyRate
        {
            // Stored as a whole number, so fractional rates cannot be held, and no rule limits its
            // range.
            get { return GetProperty<int>(DeductingMoneyRateProperty); }
            set { SetProperty<int>(DeductingMoneyRateProperty, value); }
        }

        /// <summary>
        /// MaxValue
        /// </summary>
        [Column]
        public int MaxValue
        {
            // No rule ties MaxValue to MinValue, so a MinValue of 10 with a MaxValue of 5 still
            // passes validation in this class.
            get { return GetProperty<int>(MaxValueProperty); }
            set { SetProperty<int>(MaxValueProperty, value); }
        }

        /// <summary>
        /// MinValue
        /// </summary>
        [Column]
        public int MinValue
        {
            get { return GetProperty<int>(MinValueProperty); }
            set { SetProperty<int>(MinValueProperty, value); }
        }

        /// <summary>
        /// LeaveCount
        /// </summary>
        [Column]
        public int LeaveCount
        {
            // No rule covers this count, so zero or a negative value is accepted here.
            get { return GetProperty<int>(LeaveCountProperty); }
            set { SetProperty<int>(LeaveCountProperty, value); }
        }

        /// <summary>
        /// LeaveSex
        /// </summary>
        [Column]
        public string LeaveSex
        {
            // Kept as free text of up to 100 characters and required, so an empty value leaves the
            // object invalid.
            get { return GetProperty<string>(LeaveSexProperty); }
            set { SetProperty<string>(LeaveSexProperty, value); }
        }

        /// <summary>
        /// LeaveMaxAge
        /// </summary>
        [Column]
        public int LeaveMaxAge
        {
            // As with MaxValue and MinValue, the two age bounds are not checked against each other
            // or against any range.
            get { return GetProperty<int>(LeaveMaxAgeProperty); }
            set { SetProperty<int>(LeaveMaxAgeProperty, value); }
        }

        /// <summary>
        /// LeaveMinAge
        /// </summary>
        [Column]
        public int LeaveMinAge
        {
            get { return GetProperty<int>(LeaveMinAgeProperty); }
            set { SetProperty<int>(LeaveMinAgeProperty, value); }
        }

        /// <summary>
        /// Probationership
        /// </summary>
        [Column]
        public string Probationership
        {
            // Text limited to two characters by the rules: a value of one or two characters
            // passes, while a three-character value breaks StringMaxLength.
            get { return GetProperty<string>(ProbationershipProperty); }
            set { SetProperty<string>(ProbationershipProperty, value); }
        }

        /// <summary>
        /// IsIncludeCalendar
        /// </summary>
        [Column]
        public string IsIncludeCalendar
        {
            // A text flag rather than a bool, with the same two-character limit, and it must not
            // be empty.
            get { return GetProperty<string>(IsIncludeCalendarProperty); }
            set { SetProperty<string>(IsIncludeCalendarProperty, value); }
        }
        /// <summary>
        /// AddTime
        /// </summary>
        [Column]
        public DateTime AddTime
        {
            // Not nullable and covered by no rule, so this class does not require a creation time
            // to be set.
            get { return GetProperty<DateTime>(AddTimeProperty); }
            set { SetProperty<DateTime>(AddTimeProperty, value); }
        }

        /// <summary>
        /// AddUserId
        /// </summary>
        [Column]
        public Guid AddUserId
        {
            // A Guid, while the matching edit-side identifier EditWhoId is a string, so values
            // copied between the two need converting.
            get { return GetProperty<Guid>(AddUserIdProperty); }
            set { SetProperty<Guid>(AddUserIdProperty, value); }
        }

        /// <summary>
        /// AddUserName
        /// </summary>
        [Column]
        public string AddUserName
        {
            // Required, with a limit of 30 characters.
            get { return GetProperty<string>(AddUserNameProperty); }
            set { SetProperty<string>(AddUserNameProperty, value); }
        }

        /// <summary>
        /// EditWhoId
        /// </summary>
        [Column]
        public string EditWhoId
        {
            // Text required and limited to 100 characters, unlike AddUserId, which is a Guid with
            // no rule.
            get { return GetProperty<string>(EditWhoIdProperty); }
            set { SetProperty<string>(EditWhoIdProperty, value); }
        }

        /// <summary>
        /// EditWhoName
        /// </summary>
        [Column]
        public string EditWhoName
        {
            get { return GetProperty<string>(EditWhoNameProperty); }
            set { SetProperty<string>(EditWhoNameProperty, value); }
        }

        /// <summary>
        /// EditDate
        /// </summary>
        [Column]
        public DateTime EditDate
        {
            // No rule covers this date, and nothing here compares it with AddTime.
            get { return GetProperty<DateTime>(EditDateProperty); }
            set { SetProperty<DateTime>(EditDateProperty, value); }
        }

        #endregion

        #region 静态属性定义

        /// <summary>
        /// Each registered name must match its property name, because change notification and the
        /// string-named rules in AddBusinessRules look properties up by that name.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_wkVacation), new PropertyInfo<Guid>("ID"));
        private static PropertyInfo<string> NameProperty = RegisterProperty<string>(typeof(V_wkVacation), new PropertyInfo<string>("Name"));
        private static PropertyInfo<string> CodeProperty = RegisterProperty<string>(typeof(V_wkVacation), new PropertyInfo<string>("Code"));
        private static PropertyInfo<int> DeductingMoneyRateProperty = RegisterProperty<int>(typeof(V_wkVacation), new PropertyInfo<int>("DeductingMoneyRate"));
        private static PropertyInfo<int> MaxValueProperty = RegisterProperty<int>(typeof(V_wkVacation), new PropertyInfo<int>("MaxValue"));
        private static PropertyInfo<int> MinValueProperty = RegisterProperty<int>(typeof(V_wkVacation), new PropertyInfo<int>("MinValue"));
        private static PropertyInfo<int> LeaveCountProperty = RegisterProperty<int>(typeof(V_wkVacation), new PropertyInfo<int>("LeaveCount"));
        private static PropertyInfo<string> LeaveSexProperty = RegisterProperty<string>(typeof(V_wkVacation), new PropertyInfo<string>("LeaveSex"));
        private static PropertyInfo<int> LeaveMaxAgeProperty = RegisterProperty<int>(typeof(V_wkVacation), new PropertyInfo<int>("LeaveMaxAge"));
        private static PropertyInfo<int> LeaveMinAgeProperty = RegisterProperty<int>(typeof(V_wkVacation), new PropertyInfo<int>("LeaveMinAge"));
        private static PropertyInfo<string> ProbationershipProperty = RegisterProperty<string>(typeof(V_wkVacation), new PropertyInfo<string>("Probationership"));
        private static PropertyInfo<string> IsIncludeCalendarProperty = RegisterProperty<string>(typeof(V_wkVacation), new PropertyInfo<string>("IsIncludeCalendar"));
        private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(V_wkVacation), new PropertyInfo<DateTime>("AddTime"));
        private static PropertyInfo<Guid> AddUserIdProperty = RegisterProperty<Guid>(typeof(V_wkVacation), new PropertyInfo<Guid>("AddUserId"));
        private static PropertyInfo<string> AddUserNameProperty = RegisterProperty<string>(typeof(V_wkVacation), new PropertyInfo<string>("AddUserName"));
        private static PropertyInfo<string> EditWhoIdProperty = RegisterProperty<string>(typeof(V_wkVacation), new PropertyInfo<string>("EditWhoId"));
        private static PropertyInfo<string> EditWhoNameProperty = RegisterProperty<string>(typeof(V_wkVacation), new PropertyInfo<string>("EditWhoName"));
        private static PropertyInfo<DateTime> EditDateProperty = RegisterProperty<DateTime>(typeof(V_wkVacation), new PropertyInfo<DateTime>("EditDate"));

        #endregion

        #region 业务规则

        /// <summary>
        /// 加入对象业务规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // StringRequired fails on null or empty text, and StringMaxLength fails past the
            // limit: a 50-character Name passes, but a 51-character one breaks the rule.
            ValidationRules.AddRule(CommonRules.StringRequired, "Name");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", (50)));

            // Code has the same 50-character limit as Name.
            ValidationRules.AddRule(CommonRules.StringRequired, "Code");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Code", (50)));

            // LeaveSex gets a wider 100-character limit.
            ValidationRules.AddRule(CommonRules.StringRequired, "LeaveSex");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("LeaveSex", (100)));

            // The two-character limits on Probationership and IsIncludeCalendar are the tightest
            // in this class.
            ValidationRules.AddRule(CommonRules.StringRequired, "Probationership");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Probationership", (2)));

            ValidationRules.AddRule(CommonRules.StringRequired, "IsIncludeCalendar");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IsIncludeCalendar", (2)));

            // The audit names and the edit ID are required too, so a new object stays invalid
            // until a creator name, an editor ID and an editor name are all filled.
            ValidationRules.AddRule(CommonRules.StringRequired, "AddUserName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AddUserName", (30)));

            ValidationRules.AddRule(CommonRules.StringRequired, "EditWhoId");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EditWhoId", (100)));

            ValidationRules.AddRule(CommonRules.StringRequired, "EditWhoName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EditWhoName", (30)));
        }

        #endregion

        #region 工厂方法

        /// <summary>
        /// 创建新的V_wkVacation对象。
        /// </summary>
        /// <returns>新创建的V_wkVacation。</returns>
        public static V_wkVacation New()
        {
            // DataPortal creates the instance and runs DataPortal_Create, which is marked RunLocal
            // and so runs in the calling process.
            return DataPortal.Create<V_wkVacation>();
        }

        /// <summary>
        /// 根据主键获取指定的V_wkVacation对象。
        /// </summary>
        /// <returns>获取的V_wkVacation。</returns>
        public static V_wkVacation Get(Guid ID)
        {
            // The key is wrapped in a criteria object before DataPortal routes the fetch.
            return DataPortal.Fetch<V_wkVacation>(new SingleLazyCriteria<V_wkVacation, Guid>(ID, false));
        }

        /// <summary>
        /// 删除指定的V_wkVacation对象。
        /// </summary>
        /// <param name="ID">主键</param>
        public static void Delete(Guid ID)
        {
            // DataPortal receives the key as criteria and routes the request to the delete
            // handler.
            DataPortal.Delete<V_wkVacation>(ID);
        }

        #endregion

        #region 数据提取和更新

        /// <summary>
        /// 新创建V_wkVacation对象。
        /// </summary>
        /// <returns>包含业务规则的V_wkVacation对象。</returns>
        /// <remarks>Create完成对象创建，并根据初始化的信息设置对象的初始化状态。
		/// 在DataPortal_Create方法的最后，要调用ValidationRules.CheckRules，以确保
        /// 新对象被创建时，要通过基本的业务规则检查。</remarks>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Checking every rule at creation leaves the blank object broken on each of the eight
            // required strings until they are filled.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// 通过数据库查询，加载V_wkVacation对象信息。
        /// </summary>
        private void DataPortal_Fetch(Guid ID)
        {
            // GetManager reuses an open connection that is registered under the same name, and the
            // using block releases it after the read.
            using (var mgr = Csla.Data.ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                var db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(mgr.Connection);
                var qry = db.Query();

                qry.Constrain("ID").Equal(ID);
				// Only the first row that matches the ID is read; with no match, there is no
				// element at index 0 to take.
				V_wkVacation item = db.Select<V_wkVacation>(qry)[0];
                // LoadProperty sets values without marking the object dirty or running rules, so a
                // fetched object starts unchanged even if stored data would break a rule.
                LoadProperty<Guid>(IDProperty, item.ID);
                LoadProperty<string>(NameProperty, item.Name);
                LoadProperty<string>(CodeProperty, item.Code);
                LoadProperty<int>(DeductingMoneyRateProperty, item.DeductingMoneyRate);
                LoadProperty<int>(MaxValueProperty, item.MaxValue);
                LoadProperty<int>(MinValueProperty, item.MinValue);
                LoadProperty<int>(LeaveCountProperty, item.LeaveCount);
                LoadProperty<string>(LeaveSexProperty, item.LeaveSex);
                LoadProperty<int>(LeaveMaxAgeProperty, item.LeaveMaxAge);
                LoadProperty<int>(LeaveMinAgeProperty, item.LeaveMinAge);
                LoadProperty<string>(ProbationershipProperty, item.Probationership);
                LoadProperty<string>(IsIncludeCalendarProperty, item.IsIncludeCalendar);
                // Both dates are copied as they are, with no conversion.
                LoadProperty<DateTime>(AddTimeProperty, item.AddTime);
                LoadProperty<Guid>(AddUserIdProperty, item.AddUserId);
                LoadProperty<string>(AddUserNameProperty, item.AddUserName);
                LoadProperty<string>(EditWhoIdProperty, item.EditWhoId);
                LoadProperty<string>(EditWhoNameProperty, item.EditWhoName);
                LoadProperty<DateTime>(EditDateProperty, item.EditDate);
            }
        }

		/// <summary>
        /// 执行V_wkVacation对象删除的数据操作。
        /// </summary>
        /// <remarks>如果要确定执行Update操作的数据库事务，用TransactionalAttribute属性。</remarks>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The Transactional attribute wraps this call in a TransactionScope, and the call
            // passes the registered ID property info to DataPortal_Delete.
            DataPortal_Delete(IDProperty);
        }

        #endregion
    }
}
