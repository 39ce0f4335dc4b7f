/*
 * Holds a CSLA business object over V_DatSkillTree rows, each with a Guid key, a caption, a parent
 * Guid and a path string. The factory methods go through the DataPortal to the hooks below.
 * Creation checks the two string rules at once. Fetching loads one row by ID through lite and
 * copies its four columns. Deleting itself runs inside a transaction scope.
 */
using System;
using BRARORIA.DBModule;
using Csla;
using lite;
using Csla.Data;
using OpenExpressApp.ORM;
using System.Data.SqlClient;
using Csla.Validation;
using System.ComponentModel;
using OpenExpressApp.MetaModel;

namespace BRARORIA.EHR.Library
{
    [Serializable]
	[BRARORIA.DBModule.TableAttribute("V_DatSkillTree", "ID")]
	[lite.TableAttribute(Name = "V_DatSkillTree")]
    public class V_DatSkillTree : BaseEntity
    {
		#region 业务方法(基础)
		
        /// <summary>
        /// Registered once for the type in a static field; the accessors and the fetch reach the
        /// stored value only through this same PropertyInfo.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_DatSkillTree), new PropertyInfo<Guid>("ID"));
		[lite.PKAttribute]
		[lite.ColumnAttribute]
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid ID
        {
            get { return GetProperty<Guid>(IDProperty); }
            set{ SetProperty<Guid>(IDProperty, value);}
        }

        private static PropertyInfo<string> CaptionProperty = RegisterProperty<string>(typeof(V_DatSkillTree), new PropertyInfo<string>("Caption"));
		[lite.ColumnAttribute]
        public string Caption
        {
            get { return GetProperty<string>(CaptionProperty); }
            set{ SetProperty<string>(CaptionProperty, value);}
        }

        /// <summary>
        /// ParentID has no rule, so Guid.Empty or a key with no matching row is accepted here.
        /// </summary>
        private static PropertyInfo<Guid> ParentIDProperty = RegisterProperty<Guid>(typeof(V_DatSkillTree), new PropertyInfo<Guid>("ParentID"));
		[lite.ColumnAttribute]
        public Guid ParentID
        {
            get { return GetProperty<Guid>(ParentIDProperty); }
            set{ SetProperty<Guid>(ParentIDProperty, value);}
        }

        private static PropertyInfo<string> SkillPathProperty = RegisterProperty<string>(typeof(V_DatSkillTree), new PropertyInfo<string>("SkillPath"));
		[lite.ColumnAttribute]
        public string SkillPath
        {
            get { return GetProperty<string>(SkillPathProperty); }
            set{ SetProperty<string>(SkillPathProperty, value);}
        }

		#endregion // 业务方法

        #region 验证规则

        /// <summary>
        /// Caption and SkillPath must both be present and at most 100 characters long; a
        /// 101-character caption breaks the length rule while 100 passes. The rules are keyed by
        /// registered property names, so renaming a property means changing these strings too.
        /// </summary>
        protected override void AddBusinessRules()
        {
            base.ValidationRules.AddRule(CommonRules.StringRequired, "Caption"); 
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Caption", 100));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "SkillPath"); 
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SkillPath", 100));
        }

        #endregion // 验证规则
		
		#region 工厂方法

        public V_DatSkillTree()
        { }

        public static V_DatSkillTree New()
        {
            return DataPortal.Create<V_DatSkillTree>();
        }

        public static V_DatSkillTree Get(Guid ID)
        {
            return DataPortal.Fetch<V_DatSkillTree>(new SingleLazyCriteria<V_DatSkillTree, Guid>(ID, false));
        }

        public static void Delete(Guid ID)
        {
            DataPortal.Delete<V_DatSkillTree>(ID);
        }
		
		#endregion // 工厂方法
		
		#region DataPortal 钩子方法

        /// <summary>
        /// RunLocal keeps creation on the calling side, with no trip to a remote data portal.
        /// CheckRules runs here so that a new object, with no caption or path yet, starts out
        /// broken on both required rules.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            base.ValidationRules.CheckRules();
        }
		
		/// <summary>
		/// Takes the first row whose ID column equals the key, and an empty result makes [0] throw.
		/// Each column needs its own LoadProperty line, which sets the value without running rules
		/// or marking the object changed.
		/// </summary>
		private void DataPortal_Fetch(Guid ID)
        {
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(ctx.Connection);
                IQuery q = db.Query();
                q.Constrain("ID").Equal(ID);
                V_DatSkillTree data = db.Select<V_DatSkillTree>(q)[0];

                LoadProperty(IDProperty, data.ID);
                LoadProperty(CaptionProperty, data.Caption);
                LoadProperty(ParentIDProperty, data.ParentID);
                LoadProperty(SkillPathProperty, data.SkillPath);
            }
        }

        [TransactionalAttribute(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            this.DataPortal_Delete(IDProperty);
        }

        #endregion // DataPortal 钩子方法
    }
}
