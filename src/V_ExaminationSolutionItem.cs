/*
 * Defines a CSLA-style business object mapped to V_ExaminationSolutionItem and keyed by the ID
 * column, whose values live in CSLA's managed property store through registered PropertyInfo
 * objects. Public setters go through SetProperty, so an edit marks the object dirty and re-runs
 * the rules declared in AddBusinessRules, while fetched values go through LoadProperty, which
 * skips both. The static factory methods are the entry points: they hand work to the CSLA
 * DataPortal, which then calls the protected DataPortal_ methods below to create, read or delete
 * an item.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using Csla;
using Csla.Data;
using Csla.Validation;
using BRARORIA.DBModule;
using lite;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// The two Table attributes map this class for two separate mapping layers; the DBModule one
    /// also names ID as the key column.
    /// </summary>
    [Serializable]
	[BRARORIA.DBModule.Table("V_ExaminationSolutionItem","ID")]
	[lite.Table(Name="V_ExaminationSolutionItem")]
	public class V_ExaminationSolutionItem:BaseEntity
    {
        #region Business Methods

        /// <summary>
        /// Each property is registered once per type in a static field, and the name given to
        /// PropertyInfo must match the property name, because the validation rules below refer to
        /// properties by that same string.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(V_ExaminationSolutionItem), new PropertyInfo<System.Guid>("ID"));
        /// <summary>
        /// DataObjectField(true, true) marks ID as the primary key and identity for data binding,
        /// and [PK] marks it as the key for the mapping layer.
        /// </summary>
        [Column]
		[DataObjectField(true, true)]
		[PK]
        public System.Guid ID 
        {
            get { return GetProperty<System.Guid>(IDProperty); }
            set { SetProperty<System.Guid>(IDProperty, value); }
        }

        private static PropertyInfo<string> SolutionNameProperty = RegisterProperty<string>(typeof(V_ExaminationSolutionItem), new PropertyInfo<string>("SolutionName"));
        [Column]
        public string SolutionName 
        {
            get { return GetProperty<string>(SolutionNameProperty); }
            set { SetProperty<string>(SolutionNameProperty, value); }
        }

        private static PropertyInfo<string> ItemnameProperty = RegisterProperty<string>(typeof(V_ExaminationSolutionItem), new PropertyInfo<string>("Itemname"));
        [Column]
        public string Itemname 
        {
            get { return GetProperty<string>(ItemnameProperty); }
            set { SetProperty<string>(ItemnameProperty, value); }
        }

        private static PropertyInfo<string> ItemCateoryNameProperty = RegisterProperty<string>(typeof(V_ExaminationSolutionItem), new PropertyInfo<string>("ItemCateoryName"));
        [Column]
        public string ItemCateoryName 
        {
            get { return GetProperty<string>(ItemCateoryNameProperty); }
            set { SetProperty<string>(ItemCateoryNameProperty, value); }
        }

        /// <summary>
        /// ItemSeq, ItemID, ItemCateoryID and AddTime have no validation rule, so their defaults of
        /// 0, Guid.Empty and DateTime.MinValue are accepted as valid.
        /// </summary>
        private static PropertyInfo<int> ItemSeqProperty = RegisterProperty<int>(typeof(V_ExaminationSolutionItem), new PropertyInfo<int>("ItemSeq"));
        [Column]
        public int ItemSeq 
        {
            get { return GetProperty<int>(ItemSeqProperty); }
            set { SetProperty<int>(ItemSeqProperty, value); }
        }

        private static PropertyInfo<System.Guid> ItemIDProperty = RegisterProperty<System.Guid>(typeof(V_ExaminationSolutionItem), new PropertyInfo<System.Guid>("ItemID"));
        [Column]
        public System.Guid ItemID 
        {
            get { return GetProperty<System.Guid>(ItemIDProperty); }
            set { SetProperty<System.Guid>(ItemIDProperty, value); }
        }

        private static PropertyInfo<System.Guid> ItemCateoryIDProperty = RegisterProperty<System.Guid>(typeof(V_ExaminationSolutionItem), new PropertyInfo<System.Guid>("ItemCateoryID"));
        [Column]
        public System.Guid ItemCateoryID 
        {
            get { return GetProperty<System.Guid>(ItemCateoryIDProperty); }
            set { SetProperty<System.Guid>(ItemCateoryIDProperty, value); }
        }

        private static PropertyInfo<string> ItemRemarkProperty = RegisterProperty<string>(typeof(V_ExaminationSolutionItem), new PropertyInfo<string>("ItemRemark"));
        [Column]
        public string ItemRemark 
        {
            get { return GetProperty<string>(ItemRemarkProperty); }
            set { SetProperty<string>(ItemRemarkProperty, value); }
        }

        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(V_ExaminationSolutionItem), new PropertyInfo<System.DateTime>("AddTime"));
        [Column]
        public System.DateTime AddTime 
        {
            get { return GetProperty<System.DateTime>(AddTimeProperty); }
            set { SetProperty<System.DateTime>(AddTimeProperty, value); }
        }

        private static PropertyInfo<string> AddUserProperty = RegisterProperty<string>(typeof(V_ExaminationSolutionItem), new PropertyInfo<string>("AddUser"));
        [Column]
        public string AddUser 
        {
            get { return GetProperty<string>(AddUserProperty); }
            set { SetProperty<string>(AddUserProperty, value); }
        }
        /// <summary>
        /// Rules are attached by property-name string, so renaming a property without changing the
        /// string here leaves its rules on a name that no longer exists.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // StringRequired breaks on a null or empty value, and the length rule counts
            // characters, so a 51-character SolutionName breaks the 50 limit while a 50-character
            // one passes.
            ValidationRules.AddRule(CommonRules.StringRequired, "SolutionName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SolutionName", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Itemname");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Itemname", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "ItemCateoryName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ItemCateoryName", 100));

            // ItemRemark is required as well, so an object stays invalid until a remark of 1 to
            // 500 characters is set.
            ValidationRules.AddRule(CommonRules.StringRequired, "ItemRemark");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ItemRemark", 500));

            // AddUser is a string here, capped at 30 characters.
            ValidationRules.AddRule(CommonRules.StringRequired, "AddUser");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AddUser", 30));

        }

        #endregion

        #region Factory Methods

        public V_ExaminationSolutionItem()
        { }

        /// <summary>
        /// Going through the data portal makes DataPortal_Create run, so a new object starts with
        /// its rules already checked.
        /// </summary>
        public static V_ExaminationSolutionItem New()
        {
            return DataPortal.Create<V_ExaminationSolutionItem>();
        }

        public static V_ExaminationSolutionItem Get(System.Guid ID)
        {
            return DataPortal.Fetch<V_ExaminationSolutionItem>(new Csla.SingleLazyCriteria<V_ExaminationSolutionItem, System.Guid>(ID,false));
        }

        /// <summary>
        /// Deletes by ID without fetching the object first; the data portal receives the bare Guid
        /// as its criteria.
        /// </summary>
        public static void Delete(System.Guid ID)
        {
            DataPortal.Delete<V_ExaminationSolutionItem>(ID);
        }

        #endregion

        #region Data Access

        /// <summary>
        /// RunLocal keeps creation on the client because it needs no database, and checking rules
        /// straight away makes the empty required strings show as broken rules before any input.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }


        private void DataPortal_Fetch(System.Guid ID)
        {
            // The ConnectionManager keyed by the name ConnString shares one open connection with
            // nested uses of the same name and closes it when the outermost using block ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb dataBase = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);
                
                var query = dataBase.Query();
                query.Constrain("ID").Equal(ID );

                // Select returns mapped instances of this same class, and only the first is copied
                // in, so the ID is expected to match a row; LoadProperty sets each value without
                // marking the object dirty or running rules, so a fetched object starts clean.
                V_ExaminationSolutionItem dataObj = dataBase.Select<V_ExaminationSolutionItem>(query)[0];
                LoadProperty<System.Guid>(IDProperty, dataObj.ID );
                LoadProperty<string>(SolutionNameProperty, dataObj.SolutionName);
                LoadProperty<string>(ItemnameProperty, dataObj.Itemname);
                LoadProperty<string>(ItemCateoryNameProperty, dataObj.ItemCateoryName);
                LoadProperty<int>(ItemSeqProperty, dataObj.ItemSeq);
                LoadProperty<System.Guid>(ItemIDProperty, dataObj.ItemID );
                LoadProperty<System.Guid>(ItemCateoryIDProperty, dataObj.ItemCateoryID );
                LoadProperty<string>(ItemRemarkProperty, dataObj.ItemRemark);
                LoadProperty<System.DateTime>(AddTimeProperty, dataObj.AddTime);
                LoadProperty<string>(AddUserProperty, dataObj.AddUser);
            }
        }

        /// <summary>
        /// TransactionScope makes the delete commit or roll back as one unit; this path runs when a
        /// fetched object is marked deleted and then saved.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }

        #endregion
    }
}
