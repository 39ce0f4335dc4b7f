/*
 * Defines a CSLA business object over V_wkYearVacationRule rows keyed by the lowercase id column.
 * Each row links a vacation and a position with integer length and limit values, all held as
 * registered managed properties that the lite ORM maps by name. New runs a local create that
 * checks rules. Get sends the key through the data portal to DataPortal_Fetch, which queries on id
 * and copies the first row into this object, and Delete passes the key to the data portal. Only
 * PositionName and IsCumulate have rules, so the integer fields accept any value.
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
    [Serializable()]
    [BRARORIA.DBModule.TableAttribute("V_wkYearVacationRule", "id")]
    [lite.TableAttribute(Name = "V_wkYearVacationRule")]
    public class V_wkYearVacationRule : BRARORIA.DBModule.BaseEntity
    {
        #region 属性定义
        /// <summary>
        /// The descriptor name is the lowercase "id", which must stay identical to the property and
        /// to the column used in the fetch query.
        /// </summary>
        private static PropertyInfo<Guid> idProperty = RegisterProperty<Guid>(typeof(V_wkYearVacationRule), new PropertyInfo<Guid>("id"));

        /// <summary>
        /// Declares id as primary key and identity for data-binding components, and PK with lite
        /// Column gives the ORM the same key.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [lite.Column]
        [PK]
        public Guid id
        {
            get { return GetProperty<Guid>(idProperty); }
            set { SetProperty<Guid>(idProperty, value); }
        }

        /// <summary>
        /// VacationID and PositionID are Guids with no rule, so empty values pass validation.
        /// </summary>
        private static PropertyInfo<Guid> VacationIDProperty = RegisterProperty<Guid>(typeof(V_wkYearVacationRule), new PropertyInfo<Guid>("VacationID"));
        [lite.Column]
        public Guid VacationID
        {
            get { return GetProperty<Guid>(VacationIDProperty); }
            set { SetProperty<Guid>(VacationIDProperty, value); }
        }

        private static PropertyInfo<Guid> PositionIDProperty = RegisterProperty<Guid>(typeof(V_wkYearVacationRule), new PropertyInfo<Guid>("PositionID"));
        [lite.Column]
        public Guid PositionID
        {
            get { return GetProperty<Guid>(PositionIDProperty); }
            set { SetProperty<Guid>(PositionIDProperty, value); }
        }

        private static PropertyInfo<string> PositionNameProperty = RegisterProperty<string>(typeof(V_wkYearVacationRule), new PropertyInfo<string>("PositionName"));
        [lite.Column]
        public string PositionName
        {
            get { return GetProperty<string>(PositionNameProperty); }
            set { SetProperty<string>(PositionNameProperty, value); }
        }

        /// <summary>
        /// YearLength and CumulateLength are plain integers, and nothing here computes or bounds
        /// them.
        /// </summary>
        private static PropertyInfo<int> YearLengthProperty = RegisterProperty<int>(typeof(V_wkYearVacationRule), new PropertyInfo<int>("YearLength"));
        [lite.Column]
        public int YearLength
        {
            get { return GetProperty<int>(YearLengthProperty); }
            set { SetProperty<int>(YearLengthProperty, value); }
        }

        private static PropertyInfo<int> CumulateLengthProperty = RegisterProperty<int>(typeof(V_wkYearVacationRule), new PropertyInfo<int>("CumulateLength"));
        [lite.Column]
        public int CumulateLength
        {
            get { return GetProperty<int>(CumulateLengthProperty); }
            set { SetProperty<int>(CumulateLengthProperty, value); }
        }

        /// <summary>
        /// IsCumulate is text rather than a bool, limited by rule to one character.
        /// </summary>
        private static PropertyInfo<string> IsCumulateProperty = RegisterProperty<string>(typeof(V_wkYearVacationRule), new PropertyInfo<string>("IsCumulate"));
        [lite.Column]
        public string IsCumulate
        {
            get { return GetProperty<string>(IsCumulateProperty); }
            set { SetProperty<string>(IsCumulateProperty, value); }
        }

        /// <summary>
        /// No rule compares MaxValue with MinValue, so a MinValue larger than MaxValue is accepted
        /// here.
        /// </summary>
        private static PropertyInfo<int> MaxValueProperty = RegisterProperty<int>(typeof(V_wkYearVacationRule), new PropertyInfo<int>("MaxValue"));
        [lite.Column]
        public int MaxValue
        {
            get { return GetProperty<int>(MaxValueProperty); }
            set { SetProperty<int>(MaxValueProperty, value); }
        }

        private static PropertyInfo<int> MinValueProperty = RegisterProperty<int>(typeof(V_wkYearVacationRule), new PropertyInfo<int>("MinValue"));
        [lite.Column]
        public int MinValue
        {
            get { return GetProperty<int>(MinValueProperty); }
            set { SetProperty<int>(MinValueProperty, value); }
        }

        #endregion

        #region 业务规则
        protected override void AddBusinessRules()
        {
            // PositionName is required and at most 100 characters, so 101 characters breaks the
            // rule.
            base.ValidationRules.AddRule(CommonRules.StringRequired, "PositionName");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PositionName", 100));

            // IsCumulate must be exactly one character: empty text fails StringRequired and two
            // characters fail StringMaxLength.
            base.ValidationRules.AddRule(CommonRules.StringRequired, "IsCumulate");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IsCumulate", 1));

        }
        #endregion

        #region 构造函数

        public V_wkYearVacationRule()
        {
        }
        #endregion

        #region Factory Methods
        /// <summary>
        /// Factory method. Creates a new <see cref="V_wkYearVacationRule"/> object.
        /// </summary>
        /// <returns>A reference to the created <see cref="V_wkYearVacationRule"/> object.</returns>
        public static V_wkYearVacationRule New()
        {
            // Runs DataPortal_Create, which the RunLocal attribute keeps in the caller's process.
            return DataPortal.Create<V_wkYearVacationRule>();
        }

        /// <summary>
        /// Factory method. Loads a <see cref="V_wkYearVacationRule"/> object.
        /// </summary>
        /// <returns>A reference to the fetched <see cref="V_wkYearVacationRule"/> object.</returns>
        public static V_wkYearVacationRule Get(Guid id)
        {
            // Wraps the key in a SingleLazyCriteria before asking the data portal for the loaded
            // object.
            return DataPortal.Fetch<V_wkYearVacationRule>(new SingleLazyCriteria<V_wkYearVacationRule, Guid>(id, false));
        }

        /// <summary>
        /// Factory method. Deletes a <see cref="V_wkYearVacationRule"/> object, based on given parameters.
        /// </summary>
        /// <param name="id">The id of the object to delete.</param>

        public static void Delete(Guid id)
        {
            // Deletes by key alone; no instance is fetched beforehand.
            DataPortal.Delete<V_wkYearVacationRule>(id);
        }
        #endregion

        #region DataPortal Override Methods
        /// <summary>
        /// DataPortal_Create override method.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Checking rules at creation marks the new object invalid until PositionName and
            // IsCumulate hold valid text.
            ValidationRules.CheckRules();

        }

        /// <summary>
        /// Loads an instance of the <see cref="V_wkYearVacationRule"/> class.
        /// </summary>
        private void DataPortal_Fetch(Guid id)
        {
            // The connection manager reuses an open connection registered as ConnString and
            // releases this use when the block ends.
            using (ConnectionManager<SqlConnection> cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery q = db.Query();
                // The constraint names the lowercase id column, matching the registered property
                // name.
                q.Constrain("id").Equal(id);
                // Only the first row is taken; an empty result throws on the zero index before
                // anything is loaded.
                V_wkYearVacationRule data = db.Select<V_wkYearVacationRule>(q)[0];
                // LoadProperty copies each value without running the setters' rule checks, so
                // stored rows load as they are.
                LoadProperty<Guid>(idProperty, data.id);
                LoadProperty<Guid>(VacationIDProperty, data.VacationID);
                LoadProperty<Guid>(PositionIDProperty, data.PositionID);
                LoadProperty<string>(PositionNameProperty, data.PositionName);
                LoadProperty<int>(YearLengthProperty, data.YearLength);
                LoadProperty<int>(CumulateLengthProperty, data.CumulateLength);
                LoadProperty<string>(IsCumulateProperty, data.IsCumulate);
                LoadProperty<int>(MaxValueProperty, data.MaxValue);
                LoadProperty<int>(MinValueProperty, data.MinValue);
            }
        }


        /// <summary>
        /// DataPortal_DeleteSelf override method.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Runs in a TransactionScope, so the forwarded delete commits or rolls back as one
            // unit.
            DataPortal_Delete(idProperty);
        }

        #endregion
    }
}
