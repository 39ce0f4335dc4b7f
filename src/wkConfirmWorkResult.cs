/*
 * Holds one record made of a month string, an employee Guid, one text value for each day from 1 to
 * 31, planned and actual time in days and in hours, and a remark, as a CSLA editable object. The
 * public properties read and write through CSLA's managed property store, keyed by the static
 * PropertyInfo fields registered at the end of the class. New builds an object locally and runs
 * every validation rule. DataPortal_Fetch reads one row through the lite query layer over a SQL
 * Server connection and copies its values in without triggering rules. Deletes go through the data
 * portal, and deleting a loaded instance runs inside a transaction scope.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.Linq;
using System.Reflection;
using OpenExpressApp.ORM;
using lite;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// wkConfirmWorkResult (editable root object).<br/>
    /// </summary>
    [Serializable]
    [lite.TableAttribute(Name = "wkConfirmWorkResult")]
    [BRARORIA.DBModule.TableAttribute("wkConfirmWorkResult", "ID")]
    public class wkConfirmWorkResult : BRARORIA.DBModule.BaseEntity
    {
        #region Business Properties
        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        [lite.ColumnAttribute]
        [PKAttribute]
        [System.ComponentModel.DataObjectField(true, true)]
        public System.Guid ID
        {
            // The getter reads from CSLA's managed field store. The setter goes through
            // SetProperty, which marks the object dirty, re-runs the rules for this property and
            // raises change notification, so assigning here is not a plain field write.
            // DataObjectField(true, true) tells data-bound designers that this is the primary key
            // and an identity column. Nothing in this class assigns a Guid, so a created object
            // keeps Guid.Empty until a caller sets one.
            get { return GetProperty(IDProperty); }
            set { SetProperty(IDProperty, value); }
        }
        /// <summary>
        /// 规则月份
        /// </summary>
        [lite.ColumnAttribute]
        public string YearMonth
        {
            // YearMonth is required and capped at 50 characters by the rules below. Its format is
            // never checked, so any non-empty text up to that length passes.
            get { return GetProperty(YearMonthProperty); }
            set { SetProperty(YearMonthProperty, value); }
        }
        /// <summary>
        /// 员工序号
        /// </summary>
        [lite.ColumnAttribute]
        public System.Guid EmployeeID
        {
            // EmployeeID has no validation rule, so Guid.Empty is accepted as a valid value.
            get { return GetProperty(EmployeeIDProperty); }
            set { SetProperty(EmployeeIDProperty, value); }
        }
        /// <summary>
        /// 1号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat1
        {
            // Dat1 through Dat31 each hold free text, and each is required and limited to 50
            // characters. The rules never look at YearMonth, so all 31 must hold text for the
            // object to be valid, whatever month the record names.
            get { return GetProperty(Dat1Property); }
            set { SetProperty(Dat1Property, value); }
        }
        /// <summary>
        /// 2号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat2
        {
            get { return GetProperty(Dat2Property); }
            set { SetProperty(Dat2Property, value); }
        }
        /// <summary>
        /// 3号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat3
        {
            get { return GetProperty(Dat3Property); }
            set { SetProperty(Dat3Property, value); }
        }
        /// <summary>
        /// 4号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat4
        {
            get { return GetProperty(Dat4Property); }
            set { SetProperty(Dat4Property, value); }
        }
        /// <summary>
        /// 5号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat5
        {
            get { return GetProperty(Dat5Property); }
            set { SetProperty(Dat5Property, value); }
        }
        /// <summary>
        /// 6号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat6
        {
            get { return GetProperty(Dat6Property); }
            set { SetProperty(Dat6Property, value); }
        }
        /// <summary>
        /// 7号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat7
        {
            get { return GetProperty(Dat7Property); }
            set { SetProperty(Dat7Property, value); }
        }
        /// <summary>
        /// 8号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat8
        {
            get { return GetProperty(Dat8Property); }
            set { SetProperty(Dat8Property, value); }
        }
        /// <summary>
        /// 9号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat9
        {
            get { return GetProperty(Dat9Property); }
            set { SetProperty(Dat9Property, value); }
        }
        /// <summary>
        /// 10号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat10
        {
            get { return GetProperty(Dat10Property); }
            set { SetProperty(Dat10Property, value); }
        }
        /// <summary>
        /// 11号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat11
        {
            get { return GetProperty(Dat11Property); }
            set { SetProperty(Dat11Property, value); }
        }
        /// <summary>
        /// 12号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat12
        {
            get { return GetProperty(Dat12Property); }
            set { SetProperty(Dat12Property, value); }
        }
        /// <summary>
        /// 13号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat13
        {
            get { return GetProperty(Dat13Property); }
            set { SetProperty(Dat13Property, value); }
        }
        /// <summary>
        /// 14号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat14
        {
            get { return GetProperty(Dat14Property); }
            set { SetProperty(Dat14Property, value); }
        }
        /// <summary>
        /// 15号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat15
        {
            get { return GetProperty(Dat15Property); }
            set { SetProperty(Dat15Property, value); }
        }
        /// <summary>
        /// 16号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat16
        {
            get { return GetProperty(Dat16Property); }
            set { SetProperty(Dat16Property, value); }
        }
        /// <summary>
        /// 17号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat17
        {
            get { return GetProperty(Dat17Property); }
            set { SetProperty(Dat17Property, value); }
        }
        /// <summary>
        /// 18号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat18
        {
            get { return GetProperty(Dat18Property); }
            set { SetProperty(Dat18Property, value); }
        }
        /// <summary>
        /// 19号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat19
        {
            get { return GetProperty(Dat19Property); }
            set { SetProperty(Dat19Property, value); }
        }
        /// <summary>
        /// 20号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat20
        {
            get { return GetProperty(Dat20Property); }
            set { SetProperty(Dat20Property, value); }
        }
        /// <summary>
        /// 21号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat21
        {
            get { return GetProperty(Dat21Property); }
            set { SetProperty(Dat21Property, value); }
        }
        /// <summary>
        /// 22号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat22
        {
            get { return GetProperty(Dat22Property); }
            set { SetProperty(Dat22Property, value); }
        }
        /// <summary>
        /// 23号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat23
        {
            get { return GetProperty(Dat23Property); }
            set { SetProperty(Dat23Property, value); }
        }
        /// <summary>
        /// 24号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat24
        {
            get { return GetProperty(Dat24Property); }
            set { SetProperty(Dat24Property, value); }
        }
        /// <summary>
        /// 25号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat25
        {
            get { return GetProperty(Dat25Property); }
            set { SetProperty(Dat25Property, value); }
        }
        /// <summary>
        /// 26号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat26
        {
            get { return GetProperty(Dat26Property); }
            set { SetProperty(Dat26Property, value); }
        }
        /// <summary>
        /// 27号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat27
        {
            get { return GetProperty(Dat27Property); }
            set { SetProperty(Dat27Property, value); }
        }
        /// <summary>
        /// 28号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat28
        {
            get { return GetProperty(Dat28Property); }
            set { SetProperty(Dat28Property, value); }
        }
        /// <summary>
        /// 29号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat29
        {
            get { return GetProperty(Dat29Property); }
            set { SetProperty(Dat29Property, value); }
        }
        /// <summary>
        /// 30号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat30
        {
            get { return GetProperty(Dat30Property); }
            set { SetProperty(Dat30Property, value); }
        }
        /// <summary>
        /// 31号
        /// </summary>
        [lite.ColumnAttribute]
        public string Dat31
        {
            get { return GetProperty(Dat31Property); }
            set { SetProperty(Dat31Property, value); }
        }
        /// <summary>
        /// 计划工作时间-天
        /// </summary>
        [lite.ColumnAttribute]
        public decimal PlanWkTime
        {
            // None of the four decimal time fields has a rule, so negative values are not
            // rejected. This class never derives them from the day fields.
            get { return GetProperty(PlanWkTimeProperty); }
            set { SetProperty(PlanWkTimeProperty, value); }
        }
        /// <summary>
        /// 实际工作时间-天
        /// </summary>
        [lite.ColumnAttribute]
        public decimal ActualWkTime
        {
            // ActualWkTime has the same decimal type as PlanWkTime and no rule, and this class
            // never compares the two.
            get { return GetProperty(ActualWkTimeProperty); }
            set { SetProperty(ActualWkTimeProperty, value); }
        }
        /// <summary>
        /// 计划工作时间-小时
        /// </summary>
        [lite.ColumnAttribute]
        public decimal PlanWkTimeHour
        {
            // Hours are stored separately from the day totals. No conversion between PlanWkTime
            // and PlanWkTimeHour happens here, so each must be set on its own.
            get { return GetProperty(PlanWkTimeHourProperty); }
            set { SetProperty(PlanWkTimeHourProperty, value); }
        }

        /// <summary>
        /// 实际工作时间-小时
        /// </summary>
        [lite.ColumnAttribute]
        public decimal ActualWkTimeHour
        {
            get { return GetProperty(ActualWkTimeHourProperty); }
            set { SetProperty(ActualWkTimeHourProperty, value); }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [lite.ColumnAttribute]
        public string Remark
        {
            // Remark is required by the rules, so an empty remark leaves the object invalid. Its
            // cap is 1000 characters rather than the 50 used for the other strings.
            get { return GetProperty(RemarkProperty); }
            set { SetProperty(RemarkProperty, value); }
        }
        #endregion

        #region Validation Rules

        /// <summary>
        /// Adds the business rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Rules are registered by property name as a string, so each name must match a public
            // property exactly, and the compiler does not catch a misspelling. StringRequired
            // fails on null or empty text, so a string holding only spaces still passes.
            ValidationRules.AddRule(CommonRules.StringRequired, "YearMonth");
            // StringMaxLength fails only when the length is greater than the limit. A 50-character
            // value is accepted and a 51-character one is not. Null counts as no text and passes
            // this rule, which leaves the null case to StringRequired.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("YearMonth", 50));

            // Each day field gets the same pair of rules: required, then the 50-character cap.
            // Both run for a property whenever it is assigned through its setter, and CheckRules
            // in DataPortal_Create runs every one of them at once.
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat1");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat1", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat2");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat2", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat3");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat3", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat4");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat4", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat5");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat5", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat6");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat6", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat7");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat7", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat8");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat8", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat9");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat9", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat10");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat10", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat11");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat11", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat12");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat12", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat13");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat13", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat14");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat14", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat15");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat15", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat16");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat16", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat17");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat17", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat18");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat18", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat19");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat19", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat20");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat20", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat21");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat21", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat22");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat22", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat23");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat23", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat24");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat24", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat25");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat25", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat26");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat26", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat27");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat27", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat28");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat28", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat29");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat29", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat30");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat30", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Dat31");
            // Dat31 closes the day list. Adding or removing a day property means changing its rule
            // pair, its PropertyInfo field and its LoadProperty line together, because only the
            // shared name ties them.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat31", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
            // With the 1000-character cap, a remark of 1001 characters makes the object invalid.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", 1000));
        }
        #endregion

        #region Factory Methods

        /// <summary>
        /// Factory method. Creates a new <see cref="wkConfirmWorkResult"/> object.
        /// </summary>
        /// <returns>A reference to the created <see cref="wkConfirmWorkResult"/> object.</returns>
        public static wkConfirmWorkResult New()
        {
            // DataPortal.Create runs DataPortal_Create below. Because that method is marked
            // RunLocal, it executes in the calling process without a trip to an application server
            // or the database.
            return DataPortal.Create<wkConfirmWorkResult>();
        }


        /// <summary>
        /// Factory method. Loads a <see cref="wkConfirmWorkResult"/> object.
        /// </summary>
        /// <returns>A reference to the fetched <see cref="wkConfirmWorkResult"/> object.</returns>
        public static wkConfirmWorkResult Get(System.Guid ID)
        {
            // The ID is wrapped together with false in a SingleLazyCriteria before being handed to
            // DataPortal.Fetch. The data portal chooses the fetch method to call by the type of
            // the criteria it receives.
            return DataPortal.Fetch<wkConfirmWorkResult>(new SingleLazyCriteria<wkConfirmWorkResult, System.Guid>(ID, false));
        }


        /// <summary>
        /// Factory method. Deletes the <see cref="wkConfirmWorkResult"/> object.
        /// </summary>
        /// <param name="ID">The Id of the wkConfirmWorkResult to delete.</param>
        public static void Delete(System.Guid ID)
        {
            // Deletes by ID without loading the object first; the Guid itself is passed as the
            // criteria to DataPortal.Delete.
            DataPortal.Delete<wkConfirmWorkResult>(ID);
        }
        #endregion

        #region DataAccess

        #region DataPortal Methods
        /// <summary>
        /// Loads default values for the <see cref="wkConfirmWorkResult"/> object properties.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Running every rule on a fresh object records the broken rules at once. A newly
            // created record therefore reports IsValid as false until YearMonth, all 31 day fields
            // and Remark hold text. No default values are assigned here.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Loads a <see cref="wkConfirmWorkResult"/> object from the database, based on given criteria.
        /// </summary>
        /// <param name="ID">The wkConfirmWorkResult ID.</param>
        private void DataPortal_Fetch(System.Guid ID)
        {
            // GetManager returns a shared manager for the named connection string and opens the
            // connection if needed. Nested calls in the same data portal context reuse it, and
            // disposing the last reference at the end of this using block closes it.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {

                // The lite database wrapper is built over the manager's connection, so the query
                // runs on that same connection.
                var db = DbFactory.Instance.GetDb(ctx.Connection);
                var q = db.Query();
                // The query is constrained to rows whose ID column equals the supplied Guid.
                q.Constrain("ID").Equal(ID);
                // Select returns the matching rows as wkConfirmWorkResult objects that are
                // separate from this instance, and only the first is used. If no row has this ID,
                // indexing [0] throws and the fetch fails rather than returning an empty object.
                var info = db.Select<wkConfirmWorkResult>(q)[0];
                // Values are copied with LoadProperty rather than the public setters, so no
                // validation rules run and the object is not marked changed while loading.
                LoadProperty(IDProperty, info.ID);
                // The order of these copies does not matter, because LoadProperty sets each field
                // on its own. Any mapped column left out of this list keeps its default value
                // after a fetch.
                LoadProperty(YearMonthProperty, info.YearMonth);
                LoadProperty(EmployeeIDProperty, info.EmployeeID);
                LoadProperty(Dat1Property, info.Dat1);
                LoadProperty(Dat2Property, info.Dat2);
                LoadProperty(Dat3Property, info.Dat3);
                LoadProperty(Dat4Property, info.Dat4);
                LoadProperty(Dat5Property, info.Dat5);
                LoadProperty(Dat6Property, info.Dat6);
                LoadProperty(Dat7Property, info.Dat7);
                LoadProperty(Dat8Property, info.Dat8);
                LoadProperty(Dat9Property, info.Dat9);
                LoadProperty(Dat10Property, info.Dat10);
                LoadProperty(Dat11Property, info.Dat11);
                LoadProperty(Dat12Property, info.Dat12);
                LoadProperty(Dat13Property, info.Dat13);
                LoadProperty(Dat14Property, info.Dat14);
                LoadProperty(Dat15Property, info.Dat15);
                LoadProperty(Dat16Property, info.Dat16);
                LoadProperty(Dat17Property, info.Dat17);
                LoadProperty(Dat18Property, info.Dat18);
                LoadProperty(Dat19Property, info.Dat19);
                LoadProperty(Dat20Property, info.Dat20);
                LoadProperty(Dat21Property, info.Dat21);
                LoadProperty(Dat22Property, info.Dat22);
                LoadProperty(Dat23Property, info.Dat23);
                LoadProperty(Dat24Property, info.Dat24);
                LoadProperty(Dat25Property, info.Dat25);
                LoadProperty(Dat26Property, info.Dat26);
                LoadProperty(Dat27Property, info.Dat27);
                LoadProperty(Dat28Property, info.Dat28);
                LoadProperty(Dat29Property, info.Dat29);
                LoadProperty(Dat30Property, info.Dat30);
                LoadProperty(Dat31Property, info.Dat31);
                // The decimal time values are copied as fetched, with no rounding and no
                // conversion between the day and hour columns.
                LoadProperty(PlanWkTimeProperty, info.PlanWkTime);
                LoadProperty(ActualWkTimeProperty, info.ActualWkTime);
                LoadProperty(PlanWkTimeHourProperty, info.PlanWkTimeHour);
                LoadProperty(ActualWkTimeHourProperty, info.ActualWkTimeHour);
                // Because LoadProperty runs no rules and no rule check follows in this method, a
                // fetched object can hold values, such as an empty Remark, that the rules would
                // reject until a check runs.
                LoadProperty(RemarkProperty, info.Remark);
            }
        }

        /// <summary>
        /// TransactionScope wraps the method in an ambient System.Transactions transaction, so
        /// database work done inside it commits only if the method returns without throwing.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The data portal runs DeleteSelf when a loaded object that is marked for deletion is
            // saved. Here it hands the work to DataPortal_Delete inside the transaction set up
            // above.
            DataPortal_Delete(IDProperty);

        }
        #endregion
        #endregion

        #region Property Infos
        /// <summary>
        /// Each PropertyInfo is static, so it is registered once for the type and shared by every
        /// instance. The string passed in must equal the public property name, because CSLA's field
        /// manager and the validation rules above refer to properties by that name.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(wkConfirmWorkResult), new PropertyInfo<System.Guid>("ID"));
        private static PropertyInfo<string> YearMonthProperty = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("YearMonth"));
        private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(wkConfirmWorkResult), new PropertyInfo<System.Guid>("EmployeeID"));
        /// <summary>
        /// The day PropertyInfos follow the same pattern, one string-typed registration per Dat
        /// property.
        /// </summary>
        private static PropertyInfo<string> Dat1Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat1"));
        private static PropertyInfo<string> Dat2Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat2"));
        private static PropertyInfo<string> Dat3Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat3"));
        private static PropertyInfo<string> Dat4Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat4"));
        private static PropertyInfo<string> Dat5Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat5"));
        private static PropertyInfo<string> Dat6Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat6"));
        private static PropertyInfo<string> Dat7Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat7"));
        private static PropertyInfo<string> Dat8Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat8"));
        private static PropertyInfo<string> Dat9Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat9"));
        private static PropertyInfo<string> Dat10Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat10"));
        private static PropertyInfo<string> Dat11Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat11"));
        private static PropertyInfo<string> Dat12Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat12"));
        private static PropertyInfo<string> Dat13Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat13"));
        private static PropertyInfo<string> Dat14Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat14"));
        private static PropertyInfo<string> Dat15Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat15"));
        private static PropertyInfo<string> Dat16Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat16"));
        private static PropertyInfo<string> Dat17Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat17"));
        private static PropertyInfo<string> Dat18Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat18"));
        private static PropertyInfo<string> Dat19Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat19"));
        private static PropertyInfo<string> Dat20Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat20"));
        private static PropertyInfo<string> Dat21Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat21"));
        private static PropertyInfo<string> Dat22Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat22"));
        private static PropertyInfo<string> Dat23Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat23"));
        private static PropertyInfo<string> Dat24Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat24"));
        private static PropertyInfo<string> Dat25Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat25"));
        private static PropertyInfo<string> Dat26Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat26"));
        private static PropertyInfo<string> Dat27Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat27"));
        private static PropertyInfo<string> Dat28Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat28"));
        private static PropertyInfo<string> Dat29Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat29"));
        private static PropertyInfo<string> Dat30Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat30"));
        private static PropertyInfo<string> Dat31Property = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Dat31"));
        /// <summary>
        /// The four time fields are registered as decimal to match their public properties. If the
        /// generic type here differed from the property's type, the GetProperty and SetProperty
        /// calls in that property would not compile.
        /// </summary>
        private static PropertyInfo<decimal> PlanWkTimeProperty = RegisterProperty<decimal>(typeof(wkConfirmWorkResult), new PropertyInfo<decimal>("PlanWkTime"));
        private static PropertyInfo<decimal> ActualWkTimeProperty = RegisterProperty<decimal>(typeof(wkConfirmWorkResult), new PropertyInfo<decimal>("ActualWkTime"));
        private static PropertyInfo<decimal> PlanWkTimeHourProperty = RegisterProperty<decimal>(typeof(wkConfirmWorkResult), new PropertyInfo<decimal>("PlanWkTimeHour"));
        private static PropertyInfo<decimal> ActualWkTimeHourProperty = RegisterProperty<decimal>(typeof(wkConfirmWorkResult), new PropertyInfo<decimal>("ActualWkTimeHour"));
        /// <summary>
        /// RemarkProperty is the last registration. A new column needs a field here, a property
        /// that uses it, a LoadProperty line in DataPortal_Fetch and, if it is to be checked, a
        /// rule in AddBusinessRules.
        /// </summary>
        private static PropertyInfo<string> RemarkProperty = RegisterProperty<string>(typeof(wkConfirmWorkResult), new PropertyInfo<string>("Remark"));
        #endregion
    }
}
