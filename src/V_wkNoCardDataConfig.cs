/*
 * Defines a CSLA business object over V_wkNoCardDataConfig, keyed by ID. Its seven columns are
 * registered managed properties that the lite ORM also maps by name. New creates an instance
 * locally and checks all rules. Get passes the key through the data portal to DataPortal_Fetch,
 * which selects rows whose ID equals the key and copies the first into this object, and Delete
 * sends the key to the data portal. Validation covers the five text columns only, so ID and
 * configTypeID are never checked by rules.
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
    [BRARORIA.DBModule.TableAttribute("V_wkNoCardDataConfig", "ID")]
    [lite.TableAttribute(Name = "V_wkNoCardDataConfig")]
    public class V_wkNoCardDataConfig : BRARORIA.DBModule.BaseEntity
    {
        #region 属性定义
        /// <summary>
        /// Static descriptor that identifies the ID value inside the CSLA field manager; its name
        /// string has to match the property and the column constrained in DataPortal_Fetch.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_wkNoCardDataConfig), new PropertyInfo<Guid>("ID"));

        /// <summary>
        /// Tells data-binding components that ID is the primary key and an identity, and PK with
        /// lite Column gives the ORM the same key.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [lite.Column]
        [PK]
        public Guid ID
        {
            get { return GetProperty<Guid>(IDProperty); }
            set { SetProperty<Guid>(IDProperty, value); }
        }

        private static PropertyInfo<string> configTypeProperty = RegisterProperty<string>(typeof(V_wkNoCardDataConfig), new PropertyInfo<string>("configType"));
        [lite.Column]
        public string configType
        {
            get { return GetProperty<string>(configTypeProperty); }
            set { SetProperty<string>(configTypeProperty, value); }
        }

        /// <summary>
        /// No rule is attached to this Guid, so an empty Guid passes validation.
        /// </summary>
        private static PropertyInfo<Guid> configTypeIDProperty = RegisterProperty<Guid>(typeof(V_wkNoCardDataConfig), new PropertyInfo<Guid>("configTypeID"));
        [lite.Column]
        public Guid configTypeID
        {
            get { return GetProperty<Guid>(configTypeIDProperty); }
            set { SetProperty<Guid>(configTypeIDProperty, value); }
        }

        private static PropertyInfo<string> configNameProperty = RegisterProperty<string>(typeof(V_wkNoCardDataConfig), new PropertyInfo<string>("configName"));
        [lite.Column]
        public string configName
        {
            get { return GetProperty<string>(configNameProperty); }
            set { SetProperty<string>(configNameProperty, value); }
        }

        private static PropertyInfo<string> seqNoProperty = RegisterProperty<string>(typeof(V_wkNoCardDataConfig), new PropertyInfo<string>("seqNo"));
        [lite.Column]
        public string seqNo
        {
            get { return GetProperty<string>(seqNoProperty); }
            set { SetProperty<string>(seqNoProperty, value); }
        }

        /// <summary>
        /// FrmDate and EndDate are stored as text, not DateTime, so nothing here parses them or
        /// checks that one comes before the other.
        /// </summary>
        private static PropertyInfo<string> FrmDateProperty = RegisterProperty<string>(typeof(V_wkNoCardDataConfig), new PropertyInfo<string>("FrmDate"));
        [lite.Column]
        public string FrmDate
        {
            get { return GetProperty<string>(FrmDateProperty); }
            set { SetProperty<string>(FrmDateProperty, value); }
        }

        private static PropertyInfo<string> EndDateProperty = RegisterProperty<string>(typeof(V_wkNoCardDataConfig), new PropertyInfo<string>("EndDate"));
        [lite.Column]
        public string EndDate
        {
            get { return GetProperty<string>(EndDateProperty); }
            set { SetProperty<string>(EndDateProperty, value); }
        }

        #endregion

        #region 业务规则
        protected override void AddBusinessRules()
        {
            // Each required text column pairs StringRequired, which rejects empty text, with
            // StringMaxLength, which rejects text over its limit; configType allows at most 4
            // characters, so a 5-character value breaks the rule.
            base.ValidationRules.AddRule(CommonRules.StringRequired, "configType");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("configType", 4));

            base.ValidationRules.AddRule(CommonRules.StringRequired, "configName");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("configName", 93));

            base.ValidationRules.AddRule(CommonRules.StringRequired, "seqNo");
            // seqNo is text limited to a single character, so a value such as "10" fails even
            // though it reads as a number.
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("seqNo", 1));

            base.ValidationRules.AddRule(CommonRules.StringRequired, "FrmDate");
            // The 10-character cap on both date fields means any longer date text makes the object
            // invalid.
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("FrmDate", 10));

            base.ValidationRules.AddRule(CommonRules.StringRequired, "EndDate");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EndDate", 10));

        }
        #endregion

        #region 构造函数

        public V_wkNoCardDataConfig()
        {
        }


        #endregion

        #region Factory Methods
        /// <summary>
        /// Factory method. Creates a new <see cref="V_wkNoCardDataConfig"/> object.
        /// </summary>
        /// <returns>A reference to the created <see cref="V_wkNoCardDataConfig"/> object.</returns>
        public static V_wkNoCardDataConfig New()
        {
            // Runs DataPortal_Create, which the RunLocal attribute keeps in the caller's process.
            return DataPortal.Create<V_wkNoCardDataConfig>();
        }

        /// <summary>
        /// Factory method. Loads a <see cref="V_wkNoCardDataConfig"/> object.
        /// </summary>
        /// <returns>A reference to the fetched <see cref="V_wkNoCardDataConfig"/> object.</returns>
        public static V_wkNoCardDataConfig Get(Guid ID)
        {
            // Builds criteria around the key and asks the data portal for the loaded object.
            return DataPortal.Fetch<V_wkNoCardDataConfig>(new SingleLazyCriteria<V_wkNoCardDataConfig, Guid>(ID, false));
        }

        /// <summary>
        /// Factory method. Deletes a <see cref="V_wkNoCardDataConfig"/> object, based on given parameters.
        /// </summary>
        /// <param name="ID">The ID of the object to delete.</param>

        public static void Delete(Guid ID)
        {
            // Removes by key only, without loading an instance first.
            DataPortal.Delete<V_wkNoCardDataConfig>(ID);
        }
        #endregion

        #region DataPortal Override Methods
        /// <summary>
        /// DataPortal_Create override method.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Checking rules at creation marks the new object invalid right away, since its
            // required text columns are still empty.
            ValidationRules.CheckRules();

        }

        /// <summary>
        /// Loads an instance of the <see cref="V_wkNoCardDataConfig"/> class.
        /// </summary>
        private void DataPortal_Fetch(Guid ID)
        {
            // The connection manager shares one open connection per name, and disposing it at the
            // end of the using block drops this use.
            using (ConnectionManager<SqlConnection> cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery q = db.Query();
                q.Constrain("ID").Equal(ID);
                // Takes the first row of the result: an empty result throws on the index, and any
                // further rows with the same ID are ignored.
                V_wkNoCardDataConfig data = db.Select<V_wkNoCardDataConfig>(q)[0];
                // LoadProperty sets values without the setter's rule checks, copying the row as
                // read.
                LoadProperty<Guid>(IDProperty, data.ID);
                LoadProperty<string>(configTypeProperty, data.configType);
                LoadProperty<Guid>(configTypeIDProperty, data.configTypeID);
                LoadProperty<string>(configNameProperty, data.configName);
                LoadProperty<string>(seqNoProperty, data.seqNo);
                LoadProperty<string>(FrmDateProperty, data.FrmDate);
                LoadProperty<string>(EndDateProperty, data.EndDate);
            }
        }


        /// <summary>
        /// DataPortal_DeleteSelf override method.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The TransactionScope attribute makes the forwarded delete commit or roll back as one
            // unit.
            DataPortal_Delete(IDProperty);
        }

        #endregion
    }
}
