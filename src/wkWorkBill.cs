/*
 * Defines a CSLA business object for a row of the wkWorkBill table keyed by the Guid ID. It
 * carries a bill type, vacation reference, bill code, begin and end dates and times, a decimal
 * time length, edit and add audit fields, a remark and a flow end time. New, Get and Delete route
 * through the CSLA data portal, and Get wraps the ID in a SingleLazyCriteria. DataPortal_Fetch
 * loads the matching row through the lite ORM over the "ConnString" connection and copies each
 * column in with LoadProperty. Each end of the period is split into a DateTime date property and a
 * string time property, and nothing here computes TimeLength from them.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using Csla;
using Csla.Data;
using Csla.Validation;
using BRARORIA.DBModule;
using lite;
using OpenExpressApp.ORM;
namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// wkWorkBill 
    /// </summary>
    [Serializable]
    [lite.Table(Name = "wkWorkBill")]
    [BRARORIA.DBModule.Table("wkWorkBill", "ID")]
    public class wkWorkBill : BaseEntity
    {
        #region Factory Methods
        /// <summary>
        /// Public, so it can be used without the factory, but then DataPortal_Create and its rule
        /// check never run for that instance.
        /// </summary>
        public wkWorkBill() { }

        /// <summary>
        /// Creating through the data portal runs DataPortal_Create, so the caller receives the
        /// object with its rules already evaluated.
        /// </summary>
        public static wkWorkBill New()
        {
            return DataPortal.Create<wkWorkBill>();
        }

        /// <summary>
        /// Sends the ID wrapped in a SingleLazyCriteria, with false as its second argument. The
        /// data portal chooses the fetch overload by the type of the criteria.
        /// </summary>
        public static wkWorkBill Get(Guid ID)
        {
            return DataPortal.Fetch<wkWorkBill>(new SingleLazyCriteria<wkWorkBill, Guid>(ID, false));
        }

        /// <summary>
        /// Deletes straight from the Guid without loading the bill first.
        /// </summary>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<wkWorkBill>(ID);
        }
        #endregion

        #region Data Access Portal
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // On a new bill all four required string rules fail at once, because BillCode,
            // BeginTime, EndTime and Remark all start null.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Guid ID)
        {
            // Reuses the connection already open for "ConnString" in this data-portal call, if
            // there is one, and releases it when the scope ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = DbFactory.Instance.GetDb(ctx.Connection);
                var q = db.Query();
                // The ID column filter uses the Guid as given, and Guid.Empty is queried like any
                // other value.
                q.Constrain("ID").Equal(ID);

                // Takes the first matching row, and any extra rows are ignored.
                var o = db.Select<wkWorkBill>(q)[0];

                // LoadProperty bypasses rules and change tracking, so the fetched bill comes back
                // unmodified even if its stored BillCode or Remark would break a rule.
                LoadProperty(IDProperty, o.ID);
                LoadProperty(BillTypeIDProperty, o.BillTypeID);
                LoadProperty(VacationIDProperty, o.VacationID);
                LoadProperty(BillCodeProperty, o.BillCode);
                LoadProperty(BeginWorkDateProperty, o.BeginWorkDate);
                LoadProperty(BeginTimeProperty, o.BeginTime);
                LoadProperty(EndWorkDateProperty, o.EndWorkDate);
                LoadProperty(EndTimeProperty, o.EndTime);
                LoadProperty(TimeLengthProperty, o.TimeLength);
                LoadProperty(EditDateProperty, o.EditDate);
                LoadProperty(EditWhoProperty, o.EditWho);
                LoadProperty(AddUserProperty, o.AddUser);
                LoadProperty(AddTimeProperty, o.AddTime);
                LoadProperty(RemarkProperty, o.Remark);
                LoadProperty(FlowEndTimeProperty, o.FlowEndTime);
            }
        }

        /// <summary>
        /// The data portal wraps this method in a TransactionScope, so a failure inside it rolls
        /// back the delete as a whole.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Passes the work on to DataPortal_Delete inside that transaction.
            DataPortal_Delete(IDProperty);
        }
        #endregion

        #region 业务逻辑

        [DataObjectField(true, true)]
        [Column]
        [PK]
        public  Guid ID
        {
            // DataObjectField(true, true) marks ID as primary key and identity for data-binding
            // designers. A newly created bill holds Guid.Empty here.
            get { return GetProperty(IDProperty); }
            set { SetProperty(IDProperty, value); }
        }
        [Column]
        public  Guid BillTypeID
        {
            // No rule covers the Guid properties, so Guid.Empty is accepted for BillTypeID,
            // VacationID, EditWho and AddUser.
            get { return GetProperty(BillTypeIDProperty); }
            set { SetProperty(BillTypeIDProperty, value); }
        }
        [Column]
        public  Guid VacationID
        {
            get { return GetProperty(VacationIDProperty); }
            set { SetProperty(VacationIDProperty, value); }
        }
        [Column]
        public  string BillCode
        {
            get { return GetProperty(BillCodeProperty); }
            set { SetProperty(BillCodeProperty, value); }
        }
        [Column]
        public  DateTime BeginWorkDate
        {
            // The date properties are non-nullable DateTime values, so an unset date reads as
            // DateTime.MinValue. No rule checks any of them, and no rule checks that EndWorkDate
            // is not before BeginWorkDate.
            get { return GetProperty(BeginWorkDateProperty); }
            set { SetProperty(BeginWorkDateProperty, value); }
        }
        [Column]
        public  string BeginTime
        {
            // Held as a string separate from BeginWorkDate, and only its length is validated.
            get { return GetProperty(BeginTimeProperty); }
            set { SetProperty(BeginTimeProperty, value); }
        }
        [Column]
        public  DateTime EndWorkDate
        {
            get { return GetProperty(EndWorkDateProperty); }
            set { SetProperty(EndWorkDateProperty, value); }
        }
        [Column]
        public  string EndTime
        {
            get { return GetProperty(EndTimeProperty); }
            set { SetProperty(EndTimeProperty, value); }
        }
        [Column]
        public  decimal TimeLength
        {
            // TimeLength is set on its own. Nothing here computes it from the begin and end
            // fields, or checks it against them.
            get { return GetProperty(TimeLengthProperty); }
            set { SetProperty(TimeLengthProperty, value); }
        }
        [Column]
        public  DateTime EditDate
        {
            get { return GetProperty(EditDateProperty); }
            set { SetProperty(EditDateProperty, value); }
        }
        [Column]
        public  Guid EditWho
        {
            get { return GetProperty(EditWhoProperty); }
            set { SetProperty(EditWhoProperty, value); }
        }
        [Column]
        public  Guid AddUser
        {
            get { return GetProperty(AddUserProperty); }
            set { SetProperty(AddUserProperty, value); }
        }
        [Column]
        public  DateTime AddTime
        {
            get { return GetProperty(AddTimeProperty); }
            set { SetProperty(AddTimeProperty, value); }
        }
        [Column]
        public  string Remark
        {
            get { return GetProperty(RemarkProperty); }
            set { SetProperty(RemarkProperty, value); }
        }
        [Column]
        public  DateTime FlowEndTime
        {
            // FlowEndTime has no rule either and defaults to DateTime.MinValue until it is set or
            // fetched.
            get { return GetProperty(FlowEndTimeProperty); }
            set { SetProperty(FlowEndTimeProperty, value); }
        }
        /// <summary>
        /// 注册业务规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // BillCode must be non-empty and at most 100 characters.
            ValidationRules.AddRule(CommonRules.StringRequired, "BillCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BillCode", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "BeginTime");
            // A five-character string such as "08:30" fits, while "8:30:00" at seven characters
            // breaks the rule. Only length is checked, not the content. EndTime has the same
            // limit.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BeginTime", 5));
            ValidationRules.AddRule(CommonRules.StringRequired, "EndTime");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EndTime", 5));
            // Remark is also required, with a cap of 2000 characters, so a bill with an empty
            // remark is invalid and CSLA will not save it.
            ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", 2000));
        
        }
        #endregion

        #region propertys
        /// <summary>
        /// Each field is registered with the owning type given explicitly. The names given here are
        /// the ones the string-named rules in AddBusinessRules refer to, so they must match the
        /// property names.
        /// </summary>
        private static readonly PropertyInfo<Guid> IDProperty =
            RegisterProperty<Guid>(typeof(wkWorkBill), new PropertyInfo<Guid>("ID"));
        private static readonly PropertyInfo<Guid> BillTypeIDProperty =
            RegisterProperty<Guid>(typeof(wkWorkBill), new PropertyInfo<Guid>("BillTypeID"));
        private static readonly PropertyInfo<Guid> VacationIDProperty =
            RegisterProperty<Guid>(typeof(wkWorkBill), new PropertyInfo<Guid>("VacationID"));
        private static readonly PropertyInfo<string> BillCodeProperty =
            RegisterProperty<string>(typeof(wkWorkBill), new PropertyInfo<string>("BillCode"));
        private static readonly PropertyInfo<DateTime> BeginWorkDateProperty =
            RegisterProperty<DateTime>(typeof(wkWorkBill), new PropertyInfo<DateTime>("BeginWorkDate"));
        private static readonly PropertyInfo<string> BeginTimeProperty =
            RegisterProperty<string>(typeof(wkWorkBill), new PropertyInfo<string>("BeginTime"));
        private static readonly PropertyInfo<DateTime> EndWorkDateProperty =
            RegisterProperty<DateTime>(typeof(wkWorkBill), new PropertyInfo<DateTime>("EndWorkDate"));
        private static readonly PropertyInfo<string> EndTimeProperty =
            RegisterProperty<string>(typeof(wkWorkBill), new PropertyInfo<string>("EndTime"));
        private static readonly PropertyInfo<decimal> TimeLengthProperty =
            RegisterProperty<decimal>(typeof(wkWorkBill), new PropertyInfo<decimal>("TimeLength"));
        private static readonly PropertyInfo<DateTime> EditDateProperty =
            RegisterProperty<DateTime>(typeof(wkWorkBill), new PropertyInfo<DateTime>("EditDate"));
        private static readonly PropertyInfo<Guid> EditWhoProperty =
            RegisterProperty<Guid>(typeof(wkWorkBill), new PropertyInfo<Guid>("EditWho"));
        private static readonly PropertyInfo<Guid> AddUserProperty =
            RegisterProperty<Guid>(typeof(wkWorkBill), new PropertyInfo<Guid>("AddUser"));
        private static readonly PropertyInfo<DateTime> AddTimeProperty =
            RegisterProperty<DateTime>(typeof(wkWorkBill), new PropertyInfo<DateTime>("AddTime"));
        private static readonly PropertyInfo<string> RemarkProperty =
            RegisterProperty<string>(typeof(wkWorkBill), new PropertyInfo<string>("Remark"));
        private static readonly PropertyInfo<DateTime> FlowEndTimeProperty =
            RegisterProperty<DateTime>(typeof(wkWorkBill), new PropertyInfo<DateTime>("FlowEndTime"));
        #endregion
    }
}
