/*
 * Defines a CSLA business object for an ExaminationStandard row, holding its seven columns as
 * registered properties with rules on CateoryID. New creates an instance on the calling tier and
 * evaluates its rules at once, while Get and Delete hand an ID to the data portal.
 * DataPortal_Fetch reads the matching row through the lite ORM over a managed SqlConnection and
 * copies its values in without marking the object changed.
 */
using System;
using System.Linq;
using Csla;
using Csla.Data;
using Csla.Validation;
using OpenExpressApp.Util;
using OpenExpressApp.ORM;
using lite;
using BRARORIA.Common;
using System.Data.SqlClient;
using System.Data;
using BRARORIA.DBModule;
using System.ComponentModel;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// The DBModule attribute names the table and its key column, lite.Table names the table that
    /// db.Select reads in DataPortal_Fetch, and Serializable lets the data portal move the object
    /// between tiers.
    /// </summary>
    [BRARORIA.DBModule.Table("ExaminationStandard", "ID")]

    [Serializable]
    [lite.Table(Name = "ExaminationStandard")]
    public class ExaminationStandard : BaseEntity
    {
        #region 属性和字段
        /// <summary>
        /// Each static PropertyInfo is the key that GetProperty, SetProperty and LoadProperty use
        /// to store one value in the field manager. Its name string is the one the rule
        /// registrations refer to.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(ExaminationStandard), new PropertyInfo<Guid>("ID"));
        [lite.Column]
        [DataObjectField(true, true)]
        [lite.PK]
        public Guid ID
        {
            get { return GetProperty(IDProperty); }
            set
            {
                // SetProperty checks write permission, marks the object dirty and reruns the rules
                // for this property.
                SetProperty(IDProperty, value);
            }
        }

        private static PropertyInfo<Guid> SolutionIDProperty = RegisterProperty<Guid>(typeof(ExaminationStandard), new PropertyInfo<Guid>("SolutionID"));
        [lite.Column]
        public Guid SolutionID
        {
            get { return GetProperty(SolutionIDProperty); }
            set
            {
                SetProperty(SolutionIDProperty, value);
            }
        }

        private static PropertyInfo<decimal> FinishRateProperty = RegisterProperty<decimal>(typeof(ExaminationStandard), new PropertyInfo<decimal>("FinishRate"));
        [lite.Column]
        public decimal FinishRate
        {
            get { return GetProperty(FinishRateProperty); }
            set
            {
                SetProperty(FinishRateProperty, value);
            }
        }

        private static PropertyInfo<string> CateoryIDProperty = RegisterProperty<string>(typeof(ExaminationStandard), new PropertyInfo<string>("CateoryID"));
        [lite.Column]
        public string CateoryID
        {
            get { return GetProperty(CateoryIDProperty); }
            set
            {
                SetProperty(CateoryIDProperty, value);
            }
        }

        private static PropertyInfo<decimal> SocreProperty = RegisterProperty<decimal>(typeof(ExaminationStandard), new PropertyInfo<decimal>("Socre"));
        [lite.Column]
        public decimal Socre
        {
            get { return GetProperty(SocreProperty); }
            set
            {
                SetProperty(SocreProperty, value);
            }
        }

        private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(ExaminationStandard), new PropertyInfo<Guid>("AddUser"));
        [lite.Column]
        public Guid AddUser
        {
            get { return GetProperty(AddUserProperty); }
            set
            {
                SetProperty(AddUserProperty, value);
            }
        }

        private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(ExaminationStandard), new PropertyInfo<DateTime>("AddTime"));
        [lite.Column]
        public DateTime AddTime
        {
            get { return GetProperty(AddTimeProperty); }
            set
            {
                SetProperty(AddTimeProperty, value);
            }
        }

        #endregion
        #region 验证规则
        protected override void AddBusinessRules()
        {


            // CateoryID must be non-empty and at most 50 characters. A 50-character value passes,
            // but a 51-character one breaks the length rule, and IsValid stays false until it is
            // corrected.
            ValidationRules.AddRule(CommonRules.StringRequired, "CateoryID");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CateoryID", 50));

        }


        #endregion



        #region 构造函数
        public ExaminationStandard()
        {
        }



        #endregion

        #region 工厂方法

        public static ExaminationStandard New()
        {
            return DataPortal.Create<ExaminationStandard>();
        }
        public static ExaminationStandard Get(Guid ID)
        {
            return DataPortal.Fetch<ExaminationStandard>(new SingleLazyCriteria<ExaminationStandard, Guid>(ID));
        }
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<ExaminationStandard>(ID);
        }
        #endregion

        #region 数据访问
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Runs every rule immediately, so a new object already reports an empty CateoryID as
            // broken rather than only after its first edit.
            ValidationRules.CheckRules();

        }
        private void DataPortal_Fetch(Guid ID)
        {
            // Opens or reuses the connection named ConnString, and disposal closes it once no
            // other holder of the same name remains.
            using (ConnectionManager<SqlConnection> cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery w = db.Query();
                w.Constrain("ID").Equal(ID);
                lite.EntityList<ExaminationStandard> resultlist = db.Select<ExaminationStandard>(w);
                // The query filters on the key and index 0 is read directly, so the ID must match
                // a row.
                ExaminationStandard result = resultlist[0];

                // lite built a separate instance, so values are copied across with LoadProperty,
                // which skips permission checks and rules and leaves the object not dirty.
                LoadProperty(IDProperty, result.ID);
                LoadProperty(SolutionIDProperty, result.SolutionID);
                LoadProperty(FinishRateProperty, result.FinishRate);
                LoadProperty(CateoryIDProperty, result.CateoryID);
                LoadProperty(SocreProperty, result.Socre);
                LoadProperty(AddUserProperty, result.AddUser);
                LoadProperty(AddTimeProperty, result.AddTime);
            }
        }

        /// <summary>
        /// Runs the delete inside a TransactionScope so its database work commits or rolls back as
        /// one.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
        #endregion
    }
}
