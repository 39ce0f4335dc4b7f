/*
 * Maps one row of V_User to a CSLA business object keyed by UserID. The nested EmpDefault_Value
 * class loads a user's default values by calling a stored procedure. In V_User, the static New,
 * Get and Delete methods go through the DataPortal, and DataPortal_Create checks the rules.
 * DataPortal_Fetch queries the lite layer by UserID and copies the first result into this
 * instance: CSLA-managed properties go through LoadProperty and the four plain fields are assigned
 * directly. EmpDefault_Value does its database work inside its constructor, so each construction
 * runs the procedure.
 */
using System;
using lite;
using OpenExpressApp.ORM;
using Csla;
using Csla.Data;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
   /// <summary>
   /// Read-only view of a user record. CSLA-managed properties are registered as PropertyInfo
   /// fields, while LDeptName, DeptPath, AddUser and AddTime are plain fields that CSLA never
   /// tracks or validates.
   /// </summary>
   [Serializable()]
   [BRARORIA.DBModule.Table("V_User", "UserID")]
   [lite.Table(Name = "V_User")]
   public class V_User: BaseEntity
   {
      #region Business Methods 

      #region LastDeptName

      /// <summary>
      /// DataPortal_Fetch fills this field by direct assignment after the managed properties. An
      /// object from New() leaves it null.
      /// </summary>
      private string _LDeptName;

      [lite.Column]
      public string LDeptName
      {
          get {  return _LDeptName; }
          set { _LDeptName = value; }
      }

      #endregion

      #region DeptPath

      /// <summary>
      /// This field is filled the same way as _LDeptName, and it stays null on a new object.
      /// </summary>
      private string _DeptPath;

      [lite.Column]
      public string DeptPath
      {
          get {  return _DeptPath; }
          set { _DeptPath = value; }
      }

      #endregion

      #region UserID

      /// <summary>
      /// The key used by Get, Delete and the query in DataPortal_Fetch. The string must match the
      /// property name, because rules and queries refer to columns by name.
      /// </summary>
      private static PropertyInfo<Guid> UserIDProperty = RegisterProperty<Guid>(typeof(V_User), new PropertyInfo<Guid>("UserID"));

      /// <summary>
      /// DataObjectField(true, true) flags UserID as primary key and identity for data binding.
      /// lite.PK marks it as the key column for the lite mapper.
      /// </summary>
      [System.ComponentModel.DataObjectField(true, true)]
      [lite.PK]
      [lite.Column]
      public Guid UserID
      {
         get { return GetProperty<Guid>(UserIDProperty); }
         // SetProperty runs UserID's rules and marks the object dirty. The same applies to every
         // managed setter in this class.
         set { SetProperty<Guid>(UserIDProperty, value); }
      }

      #endregion

      #region EmpID

      /// <summary>
      /// This is a Guid, not Guid?, so a new object holds Guid.Empty until a value is set or
      /// fetched.
      /// </summary>
      private static PropertyInfo<Guid> EmpIDProperty = RegisterProperty<Guid>(typeof(V_User), new PropertyInfo<Guid>("EmpID"));

      [lite.Column]
      public Guid EmpID
      {
         get { return GetProperty<Guid>(EmpIDProperty); }
         set { SetProperty<Guid>(EmpIDProperty, value); }
      }

      #endregion

      #region CustomerID

      /// <summary>
      /// Like EmpID, this starts as Guid.Empty on a new object, and no rule checks it.
      /// </summary>
      private static PropertyInfo<Guid> CustomerIDProperty = RegisterProperty<Guid>(typeof(V_User), new PropertyInfo<Guid>("CustomerID"));

      [lite.Column]
      public Guid CustomerID
      {
         get { return GetProperty<Guid>(CustomerIDProperty); }
         set { SetProperty<Guid>(CustomerIDProperty, value); }
      }

      #endregion

      #region LoginName

      private static PropertyInfo<string> LoginNameProperty = RegisterProperty<string>(typeof(V_User), new PropertyInfo<string>("LoginName"));

      [lite.Column]
      public string LoginName
      {
         get { return GetProperty<string>(LoginNameProperty); }
         set { SetProperty<string>(LoginNameProperty, value); }
      }

      #endregion

      #region UName

      private static PropertyInfo<string> UNameProperty = RegisterProperty<string>(typeof(V_User), new PropertyInfo<string>("UName"));

      [lite.Column]
      public string UName
      {
         get { return GetProperty<string>(UNameProperty); }
         set { SetProperty<string>(UNameProperty, value); }
      }

      #endregion

      #region Email

      private static PropertyInfo<string> EmailProperty = RegisterProperty<string>(typeof(V_User), new PropertyInfo<string>("Email"));

      [lite.Column]
      public string Email
      {
         get { return GetProperty<string>(EmailProperty); }
         set { SetProperty<string>(EmailProperty, value); }
      }

      #endregion

      #region Password

      /// <summary>
      /// This property is required and capped at 50 characters by AddBusinessRules.
      /// DataPortal_Fetch loads whatever the row holds.
      /// </summary>
      private static PropertyInfo<string> PasswordProperty = RegisterProperty<string>(typeof(V_User), new PropertyInfo<string>("Password"));

      [lite.Column]
      public string Password
      {
         get { return GetProperty<string>(PasswordProperty); }
         set { SetProperty<string>(PasswordProperty, value); }
      }

      #endregion

      #region CreateDate

      /// <summary>
      /// This DateTime is non-nullable and is not set by DataPortal_Create, so a new object holds
      /// default(DateTime).
      /// </summary>
      private static PropertyInfo<DateTime> CreateDateProperty = RegisterProperty<DateTime>(typeof(V_User), new PropertyInfo<DateTime>("CreateDate"));

      [lite.Column]
      public DateTime CreateDate
      {
         get { return GetProperty<DateTime>(CreateDateProperty); }
         set { SetProperty<DateTime>(CreateDateProperty, value); }
      }

      #endregion

      #region IsOutsite

      private static PropertyInfo<bool> IsOutsiteProperty = RegisterProperty<bool>(typeof(V_User), new PropertyInfo<bool>("IsOutsite"));

      [lite.Column]
      public bool IsOutsite
      {
         get { return GetProperty<bool>(IsOutsiteProperty); }
         set { SetProperty<bool>(IsOutsiteProperty, value); }
      }

      #endregion

      #region EffectDate

      private static PropertyInfo<DateTime> EffectDateProperty = RegisterProperty<DateTime>(typeof(V_User), new PropertyInfo<DateTime>("EffectDate"));

      [lite.Column]
      public DateTime EffectDate
      {
         get { return GetProperty<DateTime>(EffectDateProperty); }
         set { SetProperty<DateTime>(EffectDateProperty, value); }
      }

      #endregion

      #region ExpireDate

      /// <summary>
      /// IsExpire is loaded as a separate column, and no code here derives it from ExpireDate. The
      /// two agree only as far as the fetched values do.
      /// </summary>
      private static PropertyInfo<DateTime> ExpireDateProperty = RegisterProperty<DateTime>(typeof(V_User), new PropertyInfo<DateTime>("ExpireDate"));

      [lite.Column]
      public DateTime ExpireDate
      {
         get { return GetProperty<DateTime>(ExpireDateProperty); }
         set { SetProperty<DateTime>(ExpireDateProperty, value); }
      }

      #endregion

      #region IsExpire

      private static PropertyInfo<bool> IsExpireProperty = RegisterProperty<bool>(typeof(V_User), new PropertyInfo<bool>("IsExpire"));

      [lite.Column]
      public bool IsExpire
      {
         get { return GetProperty<bool>(IsExpireProperty); }
         set { SetProperty<bool>(IsExpireProperty, value); }
      }

      #endregion

      #region IkeySN

      /// <summary>
      /// This property is required and capped at 50 characters, so an object from New() is invalid
      /// until IkeySN is given a value.
      /// </summary>
      private static PropertyInfo<string> IkeySNProperty = RegisterProperty<string>(typeof(V_User), new PropertyInfo<string>("IkeySN"));

      [lite.Column]
      public string IkeySN
      {
         get { return GetProperty<string>(IkeySNProperty); }
         set { SetProperty<string>(IkeySNProperty, value); }
      }

      #endregion

      #region IsOnKey

      private static PropertyInfo<bool> IsOnKeyProperty = RegisterProperty<bool>(typeof(V_User), new PropertyInfo<bool>("IsOnKey"));

      [lite.Column]
      public bool IsOnKey
      {
         get { return GetProperty<bool>(IsOnKeyProperty); }
         set { SetProperty<bool>(IsOnKeyProperty, value); }
      }

      #endregion

      #region AddUser

      /// <summary>
      /// Nullable so that a database NULL maps to no value.
      /// </summary>
      private Guid? _AddUser;

      [lite.Column]
      public Guid? AddUser
      {
          get {  return _AddUser; }
          set { _AddUser = value; }
      }

      #endregion

      #region AddTime

      /// <summary>
      /// Nullable for the same reason as AddUser.
      /// </summary>
      private DateTime? _AddTime;

      [lite.Column]
      public DateTime? AddTime
      {
          get {  return _AddTime; }
          set { _AddTime = value; }
      }

      #endregion

      #region IsDefaultRoleName

      /// <summary>
      /// No rule is registered for this property, so null or text of any length is accepted.
      /// </summary>
      private static PropertyInfo<String> IsDefaultRoleNameProperty = RegisterProperty<String>(typeof(V_User), new PropertyInfo<String>("IsDefaultRoleName"));

      [lite.Column]
      public String IsDefaultRoleName
      {
         get { return GetProperty<String>(IsDefaultRoleNameProperty); }
         set { SetProperty<String>(IsDefaultRoleNameProperty, value); }
      }
      #endregion

      #endregion

      #region Validation Rules

      /// <summary>
      /// Add validation rules
      /// </summary>
      protected override void AddBusinessRules()
      {
         // Rules are registered once per type. StringRequired fails on null or empty text, and
         // StringMaxLength counts characters. For example, a 30-character UName passes, while 31
         // characters breaks its rule.
         ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "LoginName");
         ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("LoginName", 100));

         ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "UName");
         ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("UName", 30));

         ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Email");
         ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Email", 255));

         // Password is capped at 50 characters, the same limit as IkeySN below.
         ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Password");
         ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Password", 50));

         ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "IkeySN");
         ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("IkeySN", 50));
      }
      #endregion

      #region Factory Methods

      /// <summary>
      /// Create a new object
      /// </summary>
      public static V_User New()
      {
          // Reaches DataPortal_Create, which runs in the caller's process because of RunLocal.
          return DataPortal.Create<V_User>();
      }

      /// <summary>
      /// Get object by primary key
      /// </summary>
      public static V_User Get(Guid UserID)
      {
          // Wraps the key in a SingleLazyCriteria for the DataPortal fetch. The row itself is read
          // in DataPortal_Fetch.
          return DataPortal.Fetch<V_User>(new SingleLazyCriteria<V_User,Guid>(UserID, false));
      }

      /// <summary>
      /// Delete object by primary key
      /// </summary>
      public static void Delete(Guid UserID)
      {
          // Passes the bare Guid to the DataPortal as the delete criteria.
          DataPortal.Delete<V_User>(UserID);
      }

      [RunLocal]
      protected override void DataPortal_Create()
      {
         // Running all rules up front means a fresh object already reports LoginName, UName,
         // Email, Password and IkeySN as required.
         ValidationRules.CheckRules();
      }

      /// <summary>
      /// Load data by primary key
      /// </summary>
      private void DataPortal_Fetch(Guid UserID)
      {
          // GetManager shares one open connection per name within the current context. The
          // connection closes when the outermost manager is disposed.
          using (ConnectionManager<SqlConnection> cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
         {
             // The lite database object runs on the connection that CSLA manages, so the query
             // shares that connection.
             var db = DbFactory.Instance.GetDb(cm.Connection);

            IQuery qry = db.Query();
            // Builds a single equality condition on the UserID column.
            qry.Constrain("UserID").Equal(UserID);
             
           // Only the first matching object is used. Its values are copied into this instance,
           // because the DataPortal returns the instance on which DataPortal_Fetch runs.
           var obj = db.Select<V_User>(qry)[0];

           // LoadProperty bypasses rules and change tracking, so the fetched object is not marked
           // dirty.
           LoadProperty<Guid>(UserIDProperty, obj.UserID);
           // Any managed property added to the class needs a matching line here, or it keeps its
           // default after a fetch.
           LoadProperty<Guid>(EmpIDProperty, obj.EmpID);
           LoadProperty<Guid>(CustomerIDProperty, obj.CustomerID);
           LoadProperty<string>(LoginNameProperty, obj.LoginName);
           LoadProperty<string>(UNameProperty, obj.UName);
           LoadProperty<string>(EmailProperty, obj.Email);
           LoadProperty<string>(PasswordProperty, obj.Password);
           LoadProperty<DateTime>(CreateDateProperty, obj.CreateDate);
           LoadProperty<bool>(IsOutsiteProperty, obj.IsOutsite);
           LoadProperty<DateTime>(EffectDateProperty, obj.EffectDate);
           LoadProperty<DateTime>(ExpireDateProperty, obj.ExpireDate);
           LoadProperty<bool>(IsExpireProperty, obj.IsExpire);
           LoadProperty<string>(IkeySNProperty, obj.IkeySN);
           LoadProperty<bool>(IsOnKeyProperty, obj.IsOnKey);
           LoadProperty<string>(IsDefaultRoleNameProperty, obj.IsDefaultRoleName);
           // The four plain fields are assigned directly, since LoadProperty only takes registered
           // PropertyInfo objects.
           _LDeptName = obj.LDeptName;
           _DeptPath = obj.DeptPath;
           _AddUser = obj.AddUser;
           _AddTime = obj.AddTime;
         }
      }

      /// <summary>
      /// Delete object by primary key
      /// </summary>
      [Transactional(TransactionalTypes.TransactionScope)]
      protected override void DataPortal_DeleteSelf()
      {
          // The TransactionScope from the Transactional attribute makes the database work of this
          // delete commit or roll back together.
          DataPortal_Delete(UserIDProperty);
      }

      /// <summary>
      /// Create EmpDefault_Value
      /// </summary>
      [Serializable()]
      public class EmpDefault_Value: BaseEntity
      {
          /// <summary>
          /// Runs the stored procedure with UserID as its only argument. When at least one row
          /// returns, the properties are filled from the first row by column position: 0 UserID, 1
          /// Proposer, 2 DeptID, 3 DeptName, 4 PostID, 5 PostName, 6 FilialeID, 7 Filiale. With
          /// zero rows every property stays null, including UserID. The DataPortal is not involved,
          /// so the object is ready once the constructor returns.
          /// </summary>
          public EmpDefault_Value(Guid UserID)
          {
              // The using block disposes the database object when the constructor finishes,
              // including when the procedure call throws.
              using (var db = OpenExpressApp.DB.Utils.DBHelper.CreateDb("ConnString"))
              {
                  IResultSet rs = db.Exec("sp_workflowAndformdefaultbyUser", UserID);
                  // Rows other than the first are ignored.
                  if (rs.Rows > 0)
                  {
                      var row = rs.GetRow(0);
                      // The unboxing cast needs column 0 to hold a Guid. Any other value,
                      // including a database null object, makes the cast throw.
                      this.UserID = (Guid)row[0];
                      // Only a reference-null column becomes an empty string. Any other value,
                      // such as a number in column 2, is stored as its ToString text.
                      this.Proposer = row[1] == null ? "" : row[1].ToString();
                      this.DeptID = row[2] == null ? "" : row[2].ToString();
                      this.DeptName = row[3] == null ? "" : row[3].ToString();
                      this.PostID = row[4] == null ? "" : row[4].ToString();
                      this.PostName = row[5] == null ? "" : row[5].ToString();
                      this.FilialeID = row[6] == null ? "" : row[6].ToString();
                      this.Filiale = row[7] == null ? "" : row[7].ToString();
                      // This value comes from the current local time, not from the row. It is
                      // stored as text in the current culture's format, so its layout depends on
                      // the machine running it.
                      this.CreatedTime = System.DateTime.Now.ToString();

                  }
              }

          }

          #region UserID

          /// <summary>
          /// Nullable, so a user for whom the procedure returns no row keeps UserID as null instead
          /// of Guid.Empty.
          /// </summary>
          private Guid? _UserID;

          [lite.Column]
          public Guid? UserID
          {
              get { return _UserID; }
              set { _UserID = value; }
          }

          #endregion

          #region Proposer

          private string _Proposer;

          [lite.Column]
          public string Proposer
          {
              get { return _Proposer; }
              set { _Proposer = value; }
          }

          #endregion

          #region DeptID

          private string _DeptID;

          [lite.Column]
          public string DeptID
          {
              get { return _DeptID; }
              set { _DeptID = value; }
          }

          #endregion

          #region DeptName

          private string _DeptName;

          [lite.Column]
          public string DeptName
          {
              get { return _DeptName; }
              set { _DeptName = value; }
          }

          #endregion

          #region PostID

          private string _PostID;

          [lite.Column]
          public string PostID
          {
              get { return _PostID; }
              set { _PostID = value; }
          }

          #endregion

          #region PostName

          private string _PostName;

          [lite.Column]
          public string PostName
          {
              get { return _PostName; }
              set { _PostName = value; }
          }

          #endregion

          #region FilialeID

          private string _FilialeID;

          [lite.Column]
          public string FilialeID
          {
              get { return _FilialeID; }
              set { _FilialeID = value; }
          }

          #endregion

          #region Filiale

          private string _Filiale;

          [lite.Column]
          public string Filiale
          {
              get { return _Filiale; }
              set { _Filiale = value; }
          }

          #endregion

          #region CreatedTime

          /// <summary>
          /// Holds the local time at construction as culture-formatted text. It is set only when a
          /// row was returned.
          /// </summary>
          private string _CreatedTime;

          [lite.Column]
          public string CreatedTime
          {
              get { return _CreatedTime; }
              set { _CreatedTime = value; }
          }

          #endregion


      }
      #endregion
   }
}
