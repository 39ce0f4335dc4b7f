/*
 * Maps rows of V_Set_UserDesktopItem to a CSLA business object that describes one item on a user's
 * desktop: its region, name, source, height, owning user and item ID. Unusually, the integer Sort
 * column, not a Guid, serves as the key for the table attribute, the primary-key marking, Get,
 * Delete and the fetch query. Properties are backed by registered static PropertyInfo objects.
 * AddBusinessRules makes Region and ItemName required and length-limited, and because
 * DataPortal_Create runs CheckRules, a new instance starts out broken until both are filled.
 * DataPortal_Fetch selects by Sort through the lite ORM and copies the first match with
 * LoadProperty.
 */
using System;
using System.Linq;
using System.ComponentModel;

using Csla;
using Csla.Data;
using Csla.Validation;
using OpenExpressApp.ORM;
using System.Reflection;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Both Table attributes name V_Set_UserDesktopItem and the DBModule one declares Sort as the
    /// key column, which is why every lookup below is by an Int32.
    /// </summary>
    [Serializable()]
    [lite.Table(Name = "V_Set_UserDesktopItem")]
    [BRARORIA.DBModule.Table("V_Set_UserDesktopItem", "Sort")]
    public class V_Set_UserDesktopItem : BaseEntity
    {
        #region Sort Property

        /// <summary>
        /// Sort is the key: two rows with the same Sort value cannot be told apart by Get or
        /// Delete.
        /// </summary>
        private static PropertyInfo<Int32> SortProperty = RegisterProperty<Int32>(typeof(V_Set_UserDesktopItem), new PropertyInfo<Int32>("Sort"));
        /// <summary>
        /// lite.PK together with DataObjectField(true, true) marks Sort as the primary key and
        /// identity column for the ORM and for data binding.
        /// </summary>
        [lite.PK]
        [lite.Column]
        [System.ComponentModel.DataObjectField(true, true)]
        public Int32 Sort
        {
            // An unset Sort reads as 0.
            get { return GetProperty<Int32>(SortProperty); }

            set { SetProperty(SortProperty, value); }
        }
        #endregion

        #region AddUser Property

        /// <summary>
        /// AddUser defaults to Guid.Empty and has no rule, so an item can be saved without an owner
        /// as far as this class checks.
        /// </summary>
        private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(V_Set_UserDesktopItem), new PropertyInfo<Guid>("AddUser"));
        [lite.Column]
        public Guid AddUser
        {
            get { return GetProperty<Guid>(AddUserProperty); }

            set { SetProperty(AddUserProperty, value); }
        }
        #endregion

        #region Region Property

        /// <summary>
        /// Region is one of the two validated strings; see AddBusinessRules for its limits.
        /// </summary>
        private static PropertyInfo<System.String> RegionProperty = RegisterProperty<System.String>(typeof(V_Set_UserDesktopItem), new PropertyInfo<System.String>("Region"));
        [lite.Column]
        public System.String Region
        {
            get { return GetProperty<System.String>(RegionProperty); }

            set { SetProperty(RegionProperty, value); }
        }
        #endregion

        #region ItemName Property

        private static PropertyInfo<System.String> ItemNameProperty = RegisterProperty<System.String>(typeof(V_Set_UserDesktopItem), new PropertyInfo<System.String>("ItemName"));
        [lite.Column]
        public System.String ItemName
        {
            get { return GetProperty<System.String>(ItemNameProperty); }

            set { SetProperty(ItemNameProperty, value); }
        }
        #endregion

        #region Src Property

        /// <summary>
        /// Src and Height are strings with no rules, so Height holds whatever text is stored rather
        /// than a number.
        /// </summary>
        private static PropertyInfo<System.String> SrcProperty = RegisterProperty<System.String>(typeof(V_Set_UserDesktopItem), new PropertyInfo<System.String>("Src"));
        [lite.Column]
        public System.String Src
        {
            get { return GetProperty<System.String>(SrcProperty); }

            set { SetProperty(SrcProperty, value); }
        }
        #endregion

        #region DesktopItemID Property

        private static PropertyInfo<Guid> DesktopItemIDProperty = RegisterProperty<Guid>(typeof(V_Set_UserDesktopItem), new PropertyInfo<Guid>("DesktopItemID"));
        [lite.Column]
        public Guid DesktopItemID
        {
            get { return GetProperty<Guid>(DesktopItemIDProperty); }

            set { SetProperty(DesktopItemIDProperty, value); }
        }
        #endregion

        #region Height Property

        private static PropertyInfo<System.String> HeightProperty = RegisterProperty<System.String>(typeof(V_Set_UserDesktopItem), new PropertyInfo<System.String>("Height"));
        [lite.Column]
        public System.String Height
        {
            get { return GetProperty<System.String>(HeightProperty); }

            set { SetProperty(HeightProperty, value); }
        }
        #endregion


        protected override void AddBusinessRules()
        {
            // StringRequired fails on null or empty, so a Region of "" breaks the rule just like
            // an unset one.
            ValidationRules.AddRule(CommonRules.StringRequired, "Region");
            // MaxLength 50: a 50-character Region passes and a 51-character one breaks the rule.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Region", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "ItemName");
            // ItemName may be up to 100 characters; 101 breaks the rule.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ItemName", 100));
        }



        #region Factory Methods

        public V_Set_UserDesktopItem()
        {
        }
        /// <summary>
        /// Creating through the data portal runs DataPortal_Create, so the returned object already
        /// reports its broken required-field rules.
        /// </summary>
        public static V_Set_UserDesktopItem New()
        {
            return DataPortal.Create<V_Set_UserDesktopItem>();
        }



        public static V_Set_UserDesktopItem Get(Int32 Sort)
        {
            // Wraps the integer Sort value in a SingleLazyCriteria, passing false as its second
            // argument, for the data portal fetch.
            return DataPortal.Fetch<V_Set_UserDesktopItem>(new SingleLazyCriteria<V_Set_UserDesktopItem, System.Int32>(Sort, false));
        }

        public static void Delete(Int32 Sort)
        {
            // Deletes by the Sort value alone, so it removes whatever row the data portal resolves
            // for that number.
            DataPortal.Delete<V_Set_UserDesktopItem>(Sort);
        }
        #endregion

        #region Data Access

        /// <summary>
        /// RunLocal: no database work, only rule checking, so creation stays on the caller.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Runs Region and ItemName rules against empty values, so IsValid is false until both
            // are set.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Int32 Sort)
        {
            // The connection named ConnString is borrowed from ConnectionManager and released by
            // the using block.
            using (ConnectionManager<System.Data.SqlClient.SqlConnection> cm = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                lite.IDb db = DbFactory.Instance.GetDb(cm.Connection);
                lite.IQuery q = db.Query();
                // Equality filter on Sort; the query returns every row with that number.
                q.Constrain("Sort").Equal(Sort);

                // No match leaves r empty and r[0] throws IndexOutOfRangeException; with several
                // matches only the first row's values are loaded.
                V_Set_UserDesktopItem[] r = db.Select<V_Set_UserDesktopItem>(q);

                // LoadProperty fills each field without running the Region and ItemName rules, so
                // a stored value longer than its limit is loaded as-is without being flagged.
                LoadProperty<System.Int32>(SortProperty, r[0].Sort);
                LoadProperty<System.Guid>(AddUserProperty, r[0].AddUser);
                LoadProperty<System.String>(RegionProperty, r[0].Region);
                LoadProperty<System.String>(ItemNameProperty, r[0].ItemName);
                LoadProperty<System.Guid>(DesktopItemIDProperty, r[0].DesktopItemID);
                LoadProperty<System.String>(SrcProperty, r[0].Src);
                LoadProperty<System.String>(HeightProperty, r[0].Height);
            }
        }


        /// <summary>
        /// Self-delete wrapped in a TransactionScope so it commits or rolls back as a whole.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(V_Set_UserDesktopItem.SortProperty);
        }

        #endregion
    }
}
