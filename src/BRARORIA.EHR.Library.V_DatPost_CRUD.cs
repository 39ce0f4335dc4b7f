/*
 * Maps one row of the V_DatPost source onto a CSLA business object that can be created, loaded by
 * its PostID key, or deleted through the data portal. Each column is a statically registered
 * property whose getter and setter go through CSLA's field manager. Values set from code therefore
 * run the string rules added in AddBusinessRules. New checks those rules once at creation. The
 * fetch routine reads the row through the lite mapper over a named SqlConnection and copies it in
 * with LoadProperty. Both delete paths hand the key on to the inherited delete routine.
 */
#region Using directives

using System.Data;
using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Security;
using Csla.Validation;
using System.Data.SqlClient;
using System;
using BRARORIA.DBModule;
using BRARORIA.Common;
using lite;
using OpenExpressApp.ORM;

#endregion
#pragma warning disable 1591
namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Serializable lets the CSLA data portal move the object between client and server by
    /// serialization. The two table attributes give the same table name to two different mappers;
    /// only the DBModule one also names PostID as the key column.
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.TableAttribute("V_DatPost", "PostID")]
    [lite.TableAttribute(Name = "V_DatPost")]
    public class V_DatPost : BaseEntity
    {
    #region Business Methods

        /// <summary>
        /// Registration is static, so all instances share one descriptor per property. GetProperty,
        /// SetProperty and LoadProperty all use this descriptor to find the value stored for this
        /// instance.
        /// </summary>
        private static PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(V_DatPost), new PropertyInfo<Guid>("PostID"));
        /// <summary>
        /// lite.PK marks PostID as the key for the lite mapper. DataObjectField(true, true) flags
        /// it as primary key and identity for data-binding tools. It is also the column the fetch
        /// constrains on.
        /// </summary>
        [lite.PK]
        [lite.Column]
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid PostID
        {
            get { return GetProperty(PostIDProperty); }
            // SetProperty, unlike LoadProperty, marks the object changed and reruns any rules
            // attached to the property, so code that only restores stored values should use
            // LoadProperty.
            set { SetProperty(PostIDProperty, value); }
        }

        /// <summary>
        /// The rules in AddBusinessRules refer to this property by the string "PostName", so
        /// renaming the registered name without updating those strings detaches its validation.
        /// </summary>
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_DatPost), new PropertyInfo<string>("PostName"));
        [lite.Column]
        public string PostName
        {
            get { return GetProperty(PostNameProperty); }
            set { SetProperty(PostNameProperty, value); }
        }

        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_DatPost), new PropertyInfo<string>("DeptName"));
        [lite.Column]
        public string DeptName
        {
            get { return GetProperty(DeptNameProperty); }
            set { SetProperty(DeptNameProperty, value); }
        }

        private static PropertyInfo<string> NameProperty = RegisterProperty<string>(typeof(V_DatPost), new PropertyInfo<string>("Name"));
        [lite.Column]
        public string Name
        {
            get { return GetProperty(NameProperty); }
            set { SetProperty(NameProperty, value); }
        }

        private static PropertyInfo<string> PhraseTextProperty = RegisterProperty<string>(typeof(V_DatPost), new PropertyInfo<string>("PhraseText"));
        [lite.Column]
        public string PhraseText
        {
            get { return GetProperty(PhraseTextProperty); }
            set { SetProperty(PhraseTextProperty, value); }
        }

        /// <summary>
        /// None of the Guid columns have rules, so on a new object they hold Guid.Empty until set,
        /// and validation still passes.
        /// </summary>
        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_DatPost), new PropertyInfo<Guid>("DeptID"));
        [lite.Column]
        public Guid DeptID
        {
            get { return GetProperty(DeptIDProperty); }
            set { SetProperty(DeptIDProperty, value); }
        }

        private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_DatPost), new PropertyInfo<string>("DeptPath"));
        [lite.Column]
        public string DeptPath
        {
            get { return GetProperty(DeptPathProperty); }
            set { SetProperty(DeptPathProperty, value); }
        }

        private static PropertyInfo<Guid> ParentIDProperty = RegisterProperty<Guid>(typeof(V_DatPost), new PropertyInfo<Guid>("ParentID"));
        [lite.Column]
        public Guid ParentID
        {
            get { return GetProperty(ParentIDProperty); }
            set { SetProperty(ParentIDProperty, value); }
        }

        private static PropertyInfo<Guid> ManagerProperty = RegisterProperty<Guid>(typeof(V_DatPost), new PropertyInfo<Guid>("Manager"));
        [lite.Column]
        public Guid Manager
        {
            get { return GetProperty(ManagerProperty); }
            set { SetProperty(ManagerProperty, value); }
        }

        private static PropertyInfo<string> ParentPositionNameProperty = RegisterProperty<string>(typeof(V_DatPost), new PropertyInfo<string>("ParentPositionName"));
        [lite.Column]
        public string ParentPositionName
        {
            get { return GetProperty(ParentPositionNameProperty); }
            set { SetProperty(ParentPositionNameProperty, value); }
        }

        private static PropertyInfo<Guid> PhraseIDProperty = RegisterProperty<Guid>(typeof(V_DatPost), new PropertyInfo<Guid>("PhraseID"));
        [lite.Column]
        public Guid PhraseID
        {
            get { return GetProperty(PhraseIDProperty); }
            set { SetProperty(PhraseIDProperty, value); }
        }

        private static PropertyInfo<Guid> IDSProperty = RegisterProperty<Guid>(typeof(V_DatPost), new PropertyInfo<Guid>("IDS"));
        [lite.Column]
        public Guid IDS
        {
            get { return GetProperty(IDSProperty); }
            set { SetProperty(IDSProperty, value); }
        }

        private static PropertyInfo<string> PostRankProperty = RegisterProperty<string>(typeof(V_DatPost), new PropertyInfo<string>("PostRank"));
        [lite.Column]
        public string PostRank
        {
            get { return GetProperty(PostRankProperty); }
            set { SetProperty(PostRankProperty, value); }
        }

        /// <summary>
        /// PostLevel has no rule either, so the default 0 on a new object is accepted.
        /// </summary>
        private static PropertyInfo<int> PostLevelProperty = RegisterProperty<int>(typeof(V_DatPost), new PropertyInfo<int>("PostLevel"));
        [lite.Column]
        public int PostLevel
        {
            get { return GetProperty(PostLevelProperty); }
            set { SetProperty(PostLevelProperty, value); }
        }

        /// <summary>
        /// Rules are keyed by property name. StringRequired breaks on a null or empty string, and
        /// StringMaxLength breaks on one longer than its limit. For example, a 51-character
        /// PostName breaks the first length rule, while 50 characters pass.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Name");
            // Limits differ per column: 50 for PostName, DeptName, DeptPath and
            // ParentPositionName, and 100 for Name, PhraseText and PostRank.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "PhraseText");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PhraseText", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "ParentPositionName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ParentPositionName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostRank");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostRank", 100));
        }

        /// <summary>
        /// The data portal and the factory methods construct instances through this parameterless
        /// constructor. It sets nothing, so every property starts at its registered default.
        /// </summary>
        public V_DatPost()
        {
        }

        /// <summary>
        /// 根据业务对象创建此类实例
        /// </summary>
        /// <returns></returns>
        public static V_DatPost New()
        {
            // Creating through the data portal rather than with new makes DataPortal_Create run,
            // so the object returned has already had its rules checked.
            return DataPortal.Create<V_DatPost>();
        }

        /// <summary>
        /// Factory method. Loads a <see cref="V_DatPost"/> object from the database.
        /// </summary>
        /// <param name="PostID">The PostId.</param>
        /// <returns>A reference to the fetched <see cref="V_DatPost"/> object.</returns>
        public static V_DatPost Get(Guid PostID)
        {
            // The key is wrapped in a SingleLazyCriteria with false before being handed to
            // DataPortal.Fetch. The returned instance is the one the data portal populated, not a
            // row object from the query.
            return DataPortal.Fetch<V_DatPost>(new SingleLazyCriteria<V_DatPost, Guid>(PostID, false));
        }

        /// <summary>
        /// Factory method. Deletes a <see cref="V_DatPost"/> object, based on given parameters.
        /// </summary>
        /// <param name="PostID">The PostId.</param>
        public static void Delete(Guid PostID)
        {
            // Deletes by key without loading the object first; the raw Guid itself is the criteria
            // passed through the data portal.
            DataPortal.Delete<V_DatPost>(PostID);
        }

	    #endregion // Business Methods

        #region Factory Methods

        /// <summary>
        /// Create a new object.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // RunLocal keeps creation on the calling side with no server round trip. Checking
            // every rule here makes a blank object report its required strings as broken, so
            // IsValid stays false until they are filled in.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Loads an object from the database, based on given criteria.
        /// </summary>
        /// <param name="PostID">The PostId.</param>
        private void DataPortal_Fetch(Guid PostID)
        {
            // The connection manager is looked up by the name ConnString and released when the
            // using block ends. CSLA's ConnectionManager shares one open connection among nested
            // users of the same name and closes it when the last one lets go.
            using (var cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                // The lite database wrapper is built over the managed connection, so the query
                // below runs on that connection.
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery q = db.Query();
                // Equality on the key column narrows the select to rows carrying this PostID.
                q.Constrain("PostID").Equal(PostID);
                var rbds = db.Select<V_DatPost>(q);
                // Only the first row of the result is used; any further rows are ignored.
                V_DatPost rbd = rbds[0];
                    // The select returns separate instances, so each column is copied into this
                    // object. LoadProperty stores the value without marking the object changed or
                    // rerunning rules.
                    LoadProperty(PostIDProperty, rbd.PostID);
                    LoadProperty(PostNameProperty, rbd.PostName);
                    LoadProperty(DeptNameProperty, rbd.DeptName);
                    LoadProperty(NameProperty, rbd.Name);
                    LoadProperty(PhraseTextProperty, rbd.PhraseText);
                    LoadProperty(DeptIDProperty, rbd.DeptID);
                    LoadProperty(DeptPathProperty, rbd.DeptPath);
                    LoadProperty(ParentIDProperty, rbd.ParentID);
                    LoadProperty(ManagerProperty, rbd.Manager);
                    LoadProperty(ParentPositionNameProperty, rbd.ParentPositionName);
                    LoadProperty(PhraseIDProperty, rbd.PhraseID);
                    LoadProperty(IDSProperty, rbd.IDS);
                    LoadProperty(PostRankProperty, rbd.PostRank);
                    LoadProperty(PostLevelProperty, rbd.PostLevel);
            }
        }
        #endregion // Data Access

        #region DELETE

        /// <summary>
        /// Self() deletes the object directly.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Because of the TransactionScope attribute, the data portal runs this inside a
            // System.Transactions scope. The delete work done here then commits or rolls back as
            // one unit.
            DataPortal_Delete(PostIDProperty);
        }

        #endregion
} 
}
#pragma warning restore 1591
