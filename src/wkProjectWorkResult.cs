/*
 * A CSLA business object for one row of the wkProjectWorkResult table, keyed by a Guid ID, with a
 * YearMonth string, an EmployeeID Guid and 31 string columns named Dat1 to Dat31. Each public
 * property is backed by a static PropertyInfo registered with the type, and reads and writes go
 * through GetProperty and SetProperty so CSLA can track changes and re-run rules. The static
 * factory methods route creation, fetching and deletion through the CSLA DataPortal, which calls
 * the matching DataPortal_ methods below. Creation runs locally and only checks rules. Fetching
 * opens the "ConnString" connection, selects the row by ID through the lite query API and copies
 * every column into this instance.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.ComponentModel;
using Csla;
using Csla.Data;
using Csla.Validation;

using System.Data;

using lite;
using BRARORIA.DBModule;
using OpenExpressApp.ORM;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// The CSLA data portal may serialize the object between client and server, so it must be
    /// serializable. The two table attributes map the class for two persistence layers: lite's
    /// attribute names only the table, and the DBModule attribute also names "ID" as the key
    /// column.
    /// </summary>
    [Serializable]
    [lite.TableAttribute(Name = "wkProjectWorkResult")]
    [BRARORIA.DBModule.Table("wkProjectWorkResult", "ID")]
    public class wkProjectWorkResult : BaseEntity
    {
        #region Properties

        /// <summary>
        /// Registered once per type. The "ID" string must match the property name, because the
        /// rules and the mapper look properties up by name. DataObjectField(true, true) marks it as
        /// primary key and identity for data-binding designers, and PK marks it as the key for the
        /// mapper.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(wkProjectWorkResult), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// ID
        /// </summary>
        [DataObjectField(true, true)]
		[PK]
		[Column()]	
	    public Guid ID
	    {
	        // GetProperty reads the value from the CSLA field manager and applies any read
	        // authorization before returning it.
	        get { return GetProperty(IDProperty); }
	        // SetProperty stores the value, marks the object dirty and re-runs the rules attached
	        // to this property, so validity updates on each assignment.
	        set	{SetProperty(IDProperty, value); }	             
	    }

        /// <summary>
        /// YearMonth is a free-form string. Its only limits come from AddBusinessRules: it must not
        /// be empty and may hold at most 50 characters.
        /// </summary>
        private static PropertyInfo<string> YearMonthProperty = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("YearMonth"));
        [Column()]
        public string YearMonth
        {
            get { return GetProperty(YearMonthProperty); }
            set { SetProperty(YearMonthProperty, value); }
        }

        /// <summary>
        /// EmployeeID has no validation rule, so Guid.Empty passes validation and is saved as it
        /// is.
        /// </summary>
        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(wkProjectWorkResult), new PropertyInfo<Guid>("EmployeeID"));
        [Column()]
        public Guid EmployeeID
        {
            get { return GetProperty(EmployeeIDProperty); }
            set { SetProperty(EmployeeIDProperty, value); }
        }

        /// <summary>
        /// Dat1 is the first of 31 string properties that repeat one pattern: a registered
        /// PropertyInfo, a Column mapping, and a required and 50-character rule pair. Changing one
        /// column means touching its property, its rule pair and its LoadProperty line in
        /// DataPortal_Fetch.
        /// </summary>
        private static PropertyInfo<string> Dat1Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat1"));
        [Column()]
        public string Dat1
        {
            get { return GetProperty(Dat1Property); }
            set { SetProperty(Dat1Property, value); }
        }

        private static PropertyInfo<string> Dat2Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat2"));
        [Column()]
        public string Dat2
        {
            get { return GetProperty(Dat2Property); }
            set { SetProperty(Dat2Property, value); }
        }

        private static PropertyInfo<string> Dat3Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat3"));
        [Column()]
        public string Dat3
        {
            get { return GetProperty(Dat3Property); }
            set { SetProperty(Dat3Property, value); }
        }

        private static PropertyInfo<string> Dat4Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat4"));
        [Column()]
        public string Dat4
        {
            get { return GetProperty(Dat4Property); }
            set { SetProperty(Dat4Property, value); }
        }

        private static PropertyInfo<string> Dat5Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat5"));
        [Column()]
        public string Dat5
        {
            get { return GetProperty(Dat5Property); }
            set { SetProperty(Dat5Property, value); }
        }

        private static PropertyInfo<string> Dat6Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat6"));
        [Column()]
        public string Dat6
        {
            get { return GetProperty(Dat6Property); }
            set { SetProperty(Dat6Property, value); }
        }

        private static PropertyInfo<string> Dat7Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat7"));
        [Column()]
        public string Dat7
        {
            get { return GetProperty(Dat7Property); }
            set { SetProperty(Dat7Property, value); }
        }

        /// <summary>
        /// Dat8 through Dat31 carry the same rules as Dat1. Only the property name string
        /// distinguishes them in the rule registrations.
        /// </summary>
        private static PropertyInfo<string> Dat8Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat8"));
        [Column()]
        public string Dat8
        {
            get { return GetProperty(Dat8Property); }
            set { SetProperty(Dat8Property, value); }
        }

        private static PropertyInfo<string> Dat9Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat9"));
        [Column()]
        public string Dat9
        {
            get { return GetProperty(Dat9Property); }
            set { SetProperty(Dat9Property, value); }
        }

        private static PropertyInfo<string> Dat10Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat10"));
        [Column()]
        public string Dat10
        {
            get { return GetProperty(Dat10Property); }
            set { SetProperty(Dat10Property, value); }
        }

        private static PropertyInfo<string> Dat11Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat11"));
        [Column()]
        public string Dat11
        {
            get { return GetProperty(Dat11Property); }
            set { SetProperty(Dat11Property, value); }
        }

        private static PropertyInfo<string> Dat12Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat12"));
        [Column()]
        public string Dat12
        {
            get { return GetProperty(Dat12Property); }
            set { SetProperty(Dat12Property, value); }
        }

        private static PropertyInfo<string> Dat13Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat13"));
        [Column()]
        public string Dat13
        {
            get { return GetProperty(Dat13Property); }
            set { SetProperty(Dat13Property, value); }
        }

        private static PropertyInfo<string> Dat14Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat14"));
        [Column()]
        public string Dat14
        {
            get { return GetProperty(Dat14Property); }
            set { SetProperty(Dat14Property, value); }
        }

        private static PropertyInfo<string> Dat15Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat15"));
        [Column()]
        public string Dat15
        {
            get { return GetProperty(Dat15Property); }
            set { SetProperty(Dat15Property, value); }
        }

        private static PropertyInfo<string> Dat16Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat16"));
        [Column()]
        public string Dat16
        {
            get { return GetProperty(Dat16Property); }
            set { SetProperty(Dat16Property, value); }
        }

        private static PropertyInfo<string> Dat17Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat17"));
        [Column()]
        public string Dat17
        {
            get { return GetProperty(Dat17Property); }
            set { SetProperty(Dat17Property, value); }
        }

        private static PropertyInfo<string> Dat18Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat18"));
        [Column()]
        public string Dat18
        {
            get { return GetProperty(Dat18Property); }
            set { SetProperty(Dat18Property, value); }
        }

        private static PropertyInfo<string> Dat19Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat19"));
        [Column()]
        public string Dat19
        {
            get { return GetProperty(Dat19Property); }
            set { SetProperty(Dat19Property, value); }
        }

        /// <summary>
        /// Dat20 has the same rule pair as the others, even though nothing here treats the
        /// higher-numbered columns differently.
        /// </summary>
        private static PropertyInfo<string> Dat20Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat20"));
        [Column()]
        public string Dat20
        {
            get { return GetProperty(Dat20Property); }
            set { SetProperty(Dat20Property, value); }
        }

        private static PropertyInfo<string> Dat21Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat21"));
        [Column()]
        public string Dat21
        {
            get { return GetProperty(Dat21Property); }
            set { SetProperty(Dat21Property, value); }
        }

        private static PropertyInfo<string> Dat22Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat22"));
        [Column()]
        public string Dat22
        {
            get { return GetProperty(Dat22Property); }
            set { SetProperty(Dat22Property, value); }
        }

        private static PropertyInfo<string> Dat23Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat23"));
        [Column()]
        public string Dat23
        {
            get { return GetProperty(Dat23Property); }
            set { SetProperty(Dat23Property, value); }
        }

        private static PropertyInfo<string> Dat24Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat24"));
        [Column()]
        public string Dat24
        {
            get { return GetProperty(Dat24Property); }
            set { SetProperty(Dat24Property, value); }
        }

        private static PropertyInfo<string> Dat25Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat25"));
        [Column()]
        public string Dat25
        {
            get { return GetProperty(Dat25Property); }
            set { SetProperty(Dat25Property, value); }
        }

        private static PropertyInfo<string> Dat26Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat26"));
        [Column()]
        public string Dat26
        {
            get { return GetProperty(Dat26Property); }
            set { SetProperty(Dat26Property, value); }
        }

        private static PropertyInfo<string> Dat27Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat27"));
        [Column()]
        public string Dat27
        {
            get { return GetProperty(Dat27Property); }
            set { SetProperty(Dat27Property, value); }
        }

        private static PropertyInfo<string> Dat28Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat28"));
        [Column()]
        public string Dat28
        {
            get { return GetProperty(Dat28Property); }
            set { SetProperty(Dat28Property, value); }
        }

        private static PropertyInfo<string> Dat29Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat29"));
        [Column()]
        public string Dat29
        {
            get { return GetProperty(Dat29Property); }
            set { SetProperty(Dat29Property, value); }
        }

        private static PropertyInfo<string> Dat30Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat30"));
        [Column()]
        public string Dat30
        {
            get { return GetProperty(Dat30Property); }
            set { SetProperty(Dat30Property, value); }
        }

        private static PropertyInfo<string> Dat31Property = RegisterProperty<string>(typeof(wkProjectWorkResult), new PropertyInfo<string>("Dat31"));
        [Column()]
        public string Dat31
        {
            // Dat31 is the last column. Its rules are the final two registrations in
            // AddBusinessRules, and its value is the final LoadProperty in DataPortal_Fetch.
            get { return GetProperty(Dat31Property); }
            set { SetProperty(Dat31Property, value); }
        }

        #endregion

        #region Business Rules

        /// <summary>
        /// Assign business rules to properties.
        /// </summary>
        protected override void AddBusinessRules()
        {
			// CommonRules.StringRequired breaks when the named property is null or empty. Rules
			// refer to properties by name string, so a renamed property leaves its rule pointing
			// at a name that no longer exists.
			ValidationRules.AddRule(CommonRules.StringRequired, "YearMonth");
            // Each line pairs the max-length rule of one property with the required rule of the
            // next, so a property's two rules span two lines. For example, a 50-character Dat1
            // passes, a 51-character Dat1 breaks the max-length rule, and an empty Dat1 breaks the
            // required rule.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("YearMonth", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat1");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat1", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat2");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat2", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat3");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat3", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat4");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat4", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat5");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat5", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat6");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat6", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat7");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat7", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat8");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat8", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat9");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat9", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat10");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat10", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat11");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat11", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat12");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat12", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat13");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat13", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat14");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat14", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat15");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat15", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat16");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat16", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat17");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat17", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat18");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat18", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat19");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat19", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat20");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat20", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat21");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat21", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat22");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat22", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat23");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat23", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat24");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat24", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat25");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat25", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat26");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat26", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat27");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat27", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat28");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat28", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat29");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat29", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat30");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat30", 50));			ValidationRules.AddRule(CommonRules.StringRequired, "Dat31");
            // This closes the chain with Dat31's max-length rule. In total YearMonth and all 31
            // Dat properties are both required and capped at 50 characters, while ID and
            // EmployeeID have no rules.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat31", 50));
        }

        #endregion

		#region  Factory Methods
		
	    /// <summary>
	    /// DataPortal.Create calls DataPortal_Create, which does not assign ID. A new object
	    /// therefore holds Guid.Empty until the caller sets it, and it is invalid until YearMonth
	    /// and every Dat property are non-empty.
	    /// </summary>
	    public static wkProjectWorkResult New()
	    {
			return DataPortal.Create<wkProjectWorkResult>();
	    }
             
        /// <summary>
        /// The Guid is wrapped in a criteria object before the data portal call. The row is read by
        /// DataPortal_Fetch, which queries on ID and fills the returned instance.
        /// </summary>
        public static wkProjectWorkResult Get(Guid ID)
        {			    
           // This blocks until the data portal returns. Any exception raised while fetching,
           // including the one thrown when no row matches, reaches the caller.
           return DataPortal.Fetch<wkProjectWorkResult>(new SingleLazyCriteria<wkProjectWorkResult, Guid>(ID, false));
        }
	
	    /// <summary>
	    /// This deletes by key without fetching the object first, so no rules run and nothing is
	    /// loaded into memory.
	    /// </summary>
	    public static void Delete(Guid ID)
	    {			
	        DataPortal.Delete<wkProjectWorkResult>(ID);
	    }

	    #endregion

		#region  Data Access
		
		/// <summary>
		/// RunLocal keeps creation on the calling side with no trip to a remote data portal. That
		/// works because DataPortal_Create only checks rules and touches no database.
		/// </summary>
		[RunLocal()]
	    protected override void DataPortal_Create()
	    {
	        // Running every rule at creation makes the empty required strings show as broken at
	        // once, so the UI can show them before the user edits anything.
	        ValidationRules.CheckRules();
	    }
    	
		/// <summary>
		/// The data portal finds this private method through reflection, which is why it has no
		/// callers in this file.
		/// </summary>
		private void DataPortal_Fetch(Guid ID)
        {
			// CSLA's ConnectionManager reuses an open connection of the same name for nested calls
			// and closes it when the outermost using block ends. "ConnString" must exist in the
			// application's connection strings.
			using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                // This wraps the ADO.NET connection in a lite database object. Queries below run
                // on this same connection.
                var db = DbFactory.Instance.GetDb(ctx.Connection);

                IQuery itemQuery = db.Query();

                // This adds a WHERE condition on the ID column, matching the key named in the
                // class's table attribute.
                itemQuery.Constrain("ID").Equal(ID);

                // The mapper builds a separate wkProjectWorkResult from the first matching row. If
                // no row matches, indexing [0] into an empty result throws, so Get fails instead
                // of returning an empty object.
                wkProjectWorkResult o = db.Select<wkProjectWorkResult>(itemQuery)[0];

                // LoadProperty copies each column from the mapped instance into this one without
                // running rules or marking the object dirty. The fetched object therefore reports
                // itself unchanged, and an empty Dat value read from the database does not show as
                // broken until that property is set or rules are checked again.
                LoadProperty(IDProperty, o.ID);
                LoadProperty(YearMonthProperty, o.YearMonth);
                LoadProperty(EmployeeIDProperty, o.EmployeeID);
                LoadProperty(Dat1Property, o.Dat1);
                LoadProperty(Dat2Property, o.Dat2);
                LoadProperty(Dat3Property, o.Dat3);
                LoadProperty(Dat4Property, o.Dat4);
                LoadProperty(Dat5Property, o.Dat5);
                LoadProperty(Dat6Property, o.Dat6);
                LoadProperty(Dat7Property, o.Dat7);
                LoadProperty(Dat8Property, o.Dat8);
                LoadProperty(Dat9Property, o.Dat9);
                LoadProperty(Dat10Property, o.Dat10);
                LoadProperty(Dat11Property, o.Dat11);
                LoadProperty(Dat12Property, o.Dat12);
                LoadProperty(Dat13Property, o.Dat13);
                LoadProperty(Dat14Property, o.Dat14);
                LoadProperty(Dat15Property, o.Dat15);
                LoadProperty(Dat16Property, o.Dat16);
                LoadProperty(Dat17Property, o.Dat17);
                LoadProperty(Dat18Property, o.Dat18);
                LoadProperty(Dat19Property, o.Dat19);
                LoadProperty(Dat20Property, o.Dat20);
                LoadProperty(Dat21Property, o.Dat21);
                LoadProperty(Dat22Property, o.Dat22);
                LoadProperty(Dat23Property, o.Dat23);
                LoadProperty(Dat24Property, o.Dat24);
                LoadProperty(Dat25Property, o.Dat25);
                LoadProperty(Dat26Property, o.Dat26);
                LoadProperty(Dat27Property, o.Dat27);
                LoadProperty(Dat28Property, o.Dat28);
                LoadProperty(Dat29Property, o.Dat29);
                LoadProperty(Dat30Property, o.Dat30);
                // This is the last copy. A column missing from this list stays at its default on
                // fetched objects even if it is mapped and validated.
                LoadProperty(Dat31Property, o.Dat31);
            }
        }

	    /// <summary>
	    /// The method runs inside a System.Transactions TransactionScope, so the delete commits
	    /// only if it returns without an exception.
	    /// </summary>
	    [Transactional(TransactionalTypes.TransactionScope)]
	    protected override void DataPortal_DeleteSelf()
	    {
	        // Deletion of an already-loaded object is forwarded to DataPortal_Delete, with
	        // IDProperty as the argument.
	        DataPortal_Delete(IDProperty);

	    }
        #endregion
    }
}
