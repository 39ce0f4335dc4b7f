/*
 * Defines a CSLA business object mapped to the HrPositionsType table, with PTypeID as its key.
 * Each column is a registered managed property read and written through the CSLA field manager,
 * and the lite Column attributes let the lite ORM map table rows onto the same properties. New
 * creates an instance locally and checks every rule. Get sends the key through the data portal to
 * DataPortal_Fetch, which queries by PTypeID and copies the first matching row into this instance.
 * Delete hands the key to the data portal, and AddBusinessRules sets the limits that decide
 * IsValid.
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
    [BRARORIA.DBModule.TableAttribute("HrPositionsType", "PTypeID")]
    [lite.TableAttribute(Name = "HrPositionsType")]
    public class HrPositionsType : BRARORIA.DBModule.BaseEntity
    {
        #region 属性定义
        /// <summary>
        /// The static descriptor is registered once per type and is the key that GetProperty,
        /// SetProperty and LoadProperty use to find this value, so its name string must match the
        /// property and column name.
        /// </summary>
        private static PropertyInfo<Guid> PTypeIDProperty = RegisterProperty<Guid>(typeof(HrPositionsType), new PropertyInfo<Guid>("PTypeID"));

        /// <summary>
        /// Marks PTypeID as primary key and identity for data-binding components, while PK and lite
        /// Column mark it as the key for the lite ORM.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [PK]
        [lite.Column]
        public Guid PTypeID
        {
            get { return GetProperty<Guid>(PTypeIDProperty); }
            set { SetProperty<Guid>(PTypeIDProperty, value); }
        }

        private static PropertyInfo<string> PTypeNameProperty = RegisterProperty<string>(typeof(HrPositionsType), new PropertyInfo<string>("PTypeName"));
        [lite.Column]
        public string PTypeName
        {
            get { return GetProperty<string>(PTypeNameProperty); }
            set { SetProperty<string>(PTypeNameProperty, value); }
        }

        private static PropertyInfo<int> SeqProperty = RegisterProperty<int>(typeof(HrPositionsType), new PropertyInfo<int>("Seq"));
        [lite.Column]
        public int Seq
        {
            get { return GetProperty<int>(SeqProperty); }
            set { SetProperty<int>(SeqProperty, value); }
        }

        /// <summary>
        /// Held as an int rather than a bool, and no rule restricts its range, so any integer is
        /// accepted.
        /// </summary>
        private static PropertyInfo<int> IsValueProperty = RegisterProperty<int>(typeof(HrPositionsType), new PropertyInfo<int>("IsValue"));
        [lite.Column]
        public int IsValue
        {
            get { return GetProperty<int>(IsValueProperty); }
            set { SetProperty<int>(IsValueProperty, value); }
        }

        private static PropertyInfo<string> ExplainProperty = RegisterProperty<string>(typeof(HrPositionsType), new PropertyInfo<string>("Explain"));
        [lite.Column]
        public string Explain
        {
            get { return GetProperty<string>(ExplainProperty); }
            set { SetProperty<string>(ExplainProperty, value); }
        }

        private static PropertyInfo<Guid> CreateUserProperty = RegisterProperty<Guid>(typeof(HrPositionsType), new PropertyInfo<Guid>("CreateUser"));
        [lite.Column]
        public Guid CreateUser
        {
            get { return GetProperty<Guid>(CreateUserProperty); }
            set { SetProperty<Guid>(CreateUserProperty, value); }
        }

        private static PropertyInfo<DateTime> CreateDateProperty = RegisterProperty<DateTime>(typeof(HrPositionsType), new PropertyInfo<DateTime>("CreateDate"));
        [lite.Column]
        public DateTime CreateDate
        {
            get { return GetProperty<DateTime>(CreateDateProperty); }
            set { SetProperty<DateTime>(CreateDateProperty, value); }
        }

        #endregion

        #region 业务规则
        protected override void AddBusinessRules()
        {
            // StringRequired fails on an empty PTypeName and StringMaxLength fails above 50
            // characters, so a 51-character name leaves the object invalid until it is shortened.
            base.ValidationRules.AddRule(CommonRules.StringRequired, "PTypeName");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PTypeName", 50));

            // Explain is also mandatory and capped at 100 characters, while Seq, IsValue,
            // CreateUser and CreateDate carry no rules.
            base.ValidationRules.AddRule(CommonRules.StringRequired, "Explain");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Explain", 100));
        }
        #endregion

        #region 构造函数

        public HrPositionsType()
        {
        }
        #endregion

        #region Factory Methods
        /// <summary>
        /// Factory method. Creates a new <see cref="HrPositionsType"/> object.
        /// </summary>
        /// <returns>A reference to the created <see cref="HrPositionsType"/> object.</returns>
        public static HrPositionsType New()
        {
            // Routes to DataPortal_Create, whose RunLocal attribute keeps it on the calling
            // machine.
            return DataPortal.Create<HrPositionsType>();
        }

        /// <summary>
        /// Factory method. Loads a <see cref="HrPositionsType"/> object.
        /// </summary>
        /// <returns>A reference to the fetched <see cref="HrPositionsType"/> object.</returns>
        public static HrPositionsType Get(Guid PTypeID)
        {
            // Wraps the key in a SingleLazyCriteria before asking the data portal for a loaded
            // object.
            return DataPortal.Fetch<HrPositionsType>(new SingleLazyCriteria<HrPositionsType, Guid>(PTypeID, false));
        }

        /// <summary>
        /// Factory method. Deletes a <see cref="HrPositionsType"/> object, based on given parameters.
        /// </summary>
        /// <param name="PTypeID">The PTypeID of the HrPositionsType to delete.</param>
        public static void Delete(Guid PTypeID)
        {
            // Deletes by key without loading the object first; the raw Guid is the criteria.
            DataPortal.Delete<HrPositionsType>(PTypeID);
        }
        #endregion

        #region DataPortal Override Methods
        /// <summary>
        /// DataPortal_Create override method.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Running every rule at creation means a new object with empty PTypeName and Explain
            // starts out invalid and reports its broken rules before any input.
            ValidationRules.CheckRules();

        }

        /// <summary>
        /// Loads an instance of the <see cref="HrPositionsType"/> class.
        /// </summary>
        private void DataPortal_Fetch(Guid PTypeID)
        {
            // GetManager reuses an open connection registered under the ConnString name if one
            // exists, and the using block releases this use when the load ends.
            using (ConnectionManager<SqlConnection> cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery q = db.Query();
                q.Constrain("PTypeID").Equal(PTypeID);
                // Only the first matching row is used; if the query finds none, indexing at zero
                // throws and no property is loaded.
                HrPositionsType data = db.Select<HrPositionsType>(q)[0];
                // LoadProperty stores each value without running the setters' rule checks, so the
                // row is copied as read from the throwaway data instance.
                LoadProperty<Guid>(PTypeIDProperty, data.PTypeID);
                LoadProperty<string>(PTypeNameProperty, data.PTypeName);
                LoadProperty<int>(SeqProperty, data.Seq);
                LoadProperty<int>(IsValueProperty, data.IsValue);
                LoadProperty<string>(ExplainProperty, data.Explain);
                LoadProperty<Guid>(CreateUserProperty, data.CreateUser);
                LoadProperty<DateTime>(CreateDateProperty, data.CreateDate);
            }
        }


        /// <summary>
        /// DataPortal_DeleteSelf override method.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Runs within a TransactionScope, so the delete it forwards to commits or rolls back
            // as a single unit.
            DataPortal_Delete(PTypeIDProperty);
        }

        #endregion
    }
}
