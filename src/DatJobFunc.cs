/*
 * Maps one row of the DatJobFunc table, keyed by the string JFCode, to a CSLA business object with
 * a name and an in-use flag. New asks the data portal for an object, and DataPortal_Create runs
 * locally to check the rules on it. Get hands the key to the data portal wrapped in a
 * SingleLazyCriteria. DataPortal_Fetch queries the table through the lite IDb on the ConnString
 * connection and copies the first matching row into the registered fields with LoadProperty.
 * Deletion also goes through the data portal, and DataPortal_DeleteSelf runs inside a transaction
 * scope.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using Csla;
using Csla.Validation;
using Csla.Data;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;
using lite;
 
namespace BRARORIA.EHR.Library
{
	/// <summary>
	/// DatJobFunc
	/// </summary>
    [BRARORIA.DBModule.TableAttribute("DatJobFunc", "JFCode")]
	[Serializable]
	[lite.TableAttribute(Name="DatJobFunc")]
    public class DatJobFunc : BaseEntity
	{
		#region Business Properties and Methods		
					
		    /// <summary>
		    /// 职能编码
		    /// </summary>
		    [System.ComponentModel.DataObjectField(true, true)]
		    [ColumnAttribute]
		    [PKAttribute]
		    public string JFCode
		    {
			// Both accessors go through JFCodeProperty, so the value lives in CSLA's field
			// manager; SetProperty marks the object changed and rechecks this property's rules,
			// which the fetch avoids by using LoadProperty.
			get { return GetProperty<string>(JFCodeProperty); }
			set { SetProperty<string>(JFCodeProperty, value); }
            }		    
		    /// <summary>
		    /// 职能名称
		    /// </summary>
		    [ColumnAttribute]
		    public string FuncName
		    {
			get { return GetProperty<string>(FuncNameProperty); }
			set { SetProperty<string>(FuncNameProperty, value); }
            }		    
		    /// <summary>
		    /// 启用标志
		    /// </summary>
		    [ColumnAttribute]
		    public bool IsUse
		    {
			get { return GetProperty<bool>(IsUseProperty); }
			set { SetProperty<bool>(IsUseProperty, value); }
            }		    
		#endregion
		
		#region Business Rules
	
		protected override void AddBusinessRules()
		{
			// Rules are attached by property name string, so "FuncName" must match the property
			// name; a null or empty name breaks StringRequired, and a 31-character name breaks the
			// 30-character limit added next.
			ValidationRules.AddRule(CommonRules.StringRequired, "FuncName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("FuncName", 30));
		}
	    #endregion
	
		#region Factory Methods
		
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public DatJobFunc ()
		{ }

        #endregion
        #endregion
        
        public static DatJobFunc New()
        {
            return DataPortal.Create<DatJobFunc>();
        }

        public static DatJobFunc Get(string JFCode)
        {
            return DataPortal.Fetch<DatJobFunc>(new SingleLazyCriteria<DatJobFunc, string>(JFCode, false));
        }

        public static void Delete(string JFCode)
        {
            DataPortal.Delete<DatJobFunc>(JFCode);
        }

        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Nothing is loaded before this call, so a new object starts with FuncName empty and
            // its required rule already broken; the object stays invalid until a name is set.
            ValidationRules.CheckRules();
        }

        #region Data Access

        #region Fetch

        private void DataPortal_Fetch(System.String JFCode)
        {
            using (ConnectionManager<System.Data.SqlClient.SqlConnection> cm = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery q = db.Query();
                                

                q.Constrain("JFCode").Equal(JFCode);

                // Only the first returned row is used, so the code relies on JFCode matching at
                // least one row.
                var data = db.Select<DatJobFunc>(q)[0];

                LoadProperty<System.String>(JFCodeProperty, data.JFCode);
                LoadProperty<System.String>(FuncNameProperty, data.FuncName);
                LoadProperty<System.Boolean>(IsUseProperty, data.IsUse);
			}
		}
		
		#endregion

        
        #region Delete

        /// <summary>
        /// Each name string given to PropertyInfo must match the public property it backs, because
        /// CSLA ties rule checks and change notification to that name.
        /// </summary>
        private static PropertyInfo<System.String> JFCodeProperty = RegisterProperty<System.String>(typeof(DatJobFunc), new PropertyInfo<System.String>("JFCode"));
        private static PropertyInfo<System.String> FuncNameProperty = RegisterProperty<System.String>(typeof(DatJobFunc), new PropertyInfo<System.String>("FuncName"));
        private static PropertyInfo<System.Boolean> IsUseProperty = RegisterProperty<System.Boolean>(typeof(DatJobFunc), new PropertyInfo<System.Boolean>("IsUse"));
        [Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
		    DataPortal_Delete(JFCodeProperty);
		}
		#endregion
		
		#endregion
	}
}
